/*
 * Flashes this object's light in a repeating two-second cycle. It waits 1 s, raises the intensity
 * by 1, waits another second, then sets it to 0. After the first cycle the light alternates
 * between 1 and 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ec : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(flickerLight());
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator flickerLight()
	{
		int count = 1;
		while (count > 0)
		{
			yield return new WaitForSeconds(1);
			gameObject.light.intensity = gameObject.light.intensity + 1;
			yield return new WaitForSeconds(1);
			gameObject.light.intensity = 0;
			count++;
		}
	}

	public virtual void Main()
	{
	}
}
