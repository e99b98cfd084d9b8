/*
 * Plays a chime each time a Player-tagged collider enters the trigger, and destroys the blocker
 * once the count equals 2.
 */
using System;
using UnityEngine;

[Serializable]
public class done_blocker_destroy1 : MonoBehaviour
{
	public AudioClip chime;
	public GameObject dBlocker;
	[NonSerialized]
	public static int clicks;

	public virtual void Start()
	{
		clicks = 0;
	}

	public virtual void Update()
	{
		Checkclicks();
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			audio.clip = chime;
			audio.Play();
			clicks += 1;
		}
	}

	public virtual void Checkclicks()
	{
		if (clicks == 2)
			UnityEngine.Object.Destroy(dBlocker.gameObject);
	}

	public virtual void Main()
	{
	}
}
