/*
 * On contact with a Player-tagged collider, spawns a blood effect and plays the splat sound. It
 * then increments the kill count, shows it, stores it in PlayerPrefs as "Campkills" and destroys
 * the enemy 0.1 s later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EnemyDeath : MonoBehaviour
{
	public Transform BloodSplat;
	public AudioClip splat;
	/// <summary>
	/// Static, so every enemy adds to one total, and each Awake sets it back to zero.
	/// </summary>
	[NonSerialized]
	public static int kills;
	public GUIText killsnum;

	public virtual void Awake()
	{
		kills = 0;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			Instantiate(BloodSplat, transform.position, transform.rotation);
			audio.clip = splat;
			audio.Play();
			kills += 1;
			killsnum.text = kills.ToString();
			Savekills();
			StartCoroutine(Destroy());
		}
	}

	public virtual IEnumerator Destroy()
	{
		yield return new WaitForSeconds(0.1f);
		Destroy(gameObject);
	}

	public virtual void Savekills()
	{
		PlayerPrefs.SetInt("Campkills", kills);
	}

	public virtual void Main()
	{
	}
}
