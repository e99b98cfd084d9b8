/*
 * Turns the object red while hovered and restores its earlier colour on exit. A click plays a
 * sound and counts the hit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bogey_end_easy : MonoBehaviour
{
	public AudioClip fart;
	public int bogeyhits;
	private Color startColor;

	public virtual void Awake()
	{
		bogeyhits = 0;
	}

	public virtual void OnMouseEnter()
	{
		startColor = renderer.material.color;
		renderer.material.color = Color.red;
	}

	public virtual void OnMouseExit()
	{
		renderer.material.color = startColor;
	}

	public virtual void OnMouseDown()
	{
		audio.clip = fart;
		audio.Play();
		bogeyhits += 1;
		StartCoroutine(Checkclicks());
	}

	public virtual IEnumerator Checkclicks()
	{
		// Only the first click waits 0.4 s and loads bogey_bogey_easy. Later clicks start the
		// coroutine, but it ends at once.
		if (bogeyhits == 1)
		{
			yield return new WaitForSeconds(0.4f);
			Application.LoadLevel("bogey_bogey_easy");
		}
	}

	public virtual void Main()
	{
	}
}
