/*
 * Each target spawns a blood effect and removes itself 0.1 s after a fireball-tagged collision,
 * adding one to a kill count. When that count equals 13, the exit blocker is destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Target_Kill : MonoBehaviour
{
	public Transform BloodSplat;
	[NonSerialized]
	public static int kills;
	public GUIText killsnum;
	public GameObject exitblokr;

	public virtual void Awake()
	{
		kills = 0;
	}

	public virtual void Update()
	{
		Checkkills();
	}

	public virtual void OnCollisionEnter(Collision theCollision)
	{
		if (theCollision.gameObject.tag == "fireball")
		{
			UnityEngine.Object.Instantiate(BloodSplat, transform.position, transform.rotation);
			kills++;
			killsnum.text = kills.ToString();
			// The short delay lets the kill count and label update before the target disappears.
			StartCoroutine(Destroy());
		}
	}

	public virtual void Checkkills()
	{
		if (kills == 13)
			UnityEngine.Object.Destroy(exitblokr.gameObject);
	}

	public virtual IEnumerator Destroy()
	{
		yield return new WaitForSeconds(0.1f);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
