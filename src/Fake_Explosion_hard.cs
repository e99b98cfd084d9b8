/*
 * Anything entering this trigger sets wrongBomb, plays the explosion sound, spawns the explosion
 * effect and destroys the robot. After one second it reloads bogey_bogey_hard, and while the flag
 * is set OnGUI shows a warning label.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Fake_Explosion_hard : MonoBehaviour
{
	public Transform explosionPrefab;
	public AudioClip explosionSound;
	public bool wrongBomb;
	public GameObject robot;

	public virtual IEnumerator OnTriggerEnter()
	{
		wrongBomb = true;
		audio.clip = explosionSound;
		audio.Play();
		Instantiate(explosionPrefab, transform.position, transform.rotation);
		Destroy(robot.gameObject);
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("bogey_bogey_hard");
	}

	public virtual void OnGUI()
	{
		if (wrongBomb)
		{
			GUI.Label(new Rect(Screen.width / 2 - 76, 120, 240, 50), "You can\'t disarm that bomb!");
		}
	}

	public virtual void Main()
	{
	}
}
