/*
 * Hides a key object at Start. When a Player-tagged collider enters, it plays a sound, reveals the
 * key, destroys the sign object and counts the entry. The blocker is destroyed once the count
 * equals 3.
 */
using System;
using UnityEngine;

[Serializable]
public class done_blocker_destroy15 : MonoBehaviour
{
	public AudioClip menuselect1;
	public bool showkeys;
	public GameObject key;
	public GameObject dBlocker;
	public GameObject jSign;
	[NonSerialized]
	public static int clicks;

	public virtual void Start()
	{
		key.renderer.enabled = false;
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
			audio.clip = menuselect1;
			audio.Play();
			clicks += 1;
			showkeys = true;
			Showkeys();
			UnityEngine.Object.Destroy(jSign.gameObject);
		}
	}

	public virtual void Showkeys()
	{
		key.renderer.enabled = true;
	}

	public virtual void Checkclicks()
	{
		if (clicks == 3)
			UnityEngine.Object.Destroy(dBlocker.gameObject);
	}

	public virtual void Main()
	{
	}
}
