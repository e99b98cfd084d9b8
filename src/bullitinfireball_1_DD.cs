/*
 * On the instance whose NetworkView belongs to this peer, each press of the fire button plays a
 * shot sound and spawns a bullet at the object named by fireball.
 */
using System;
using UnityEngine;

[Serializable]
public class bullitinfireball_1_DD : MonoBehaviour
{
	public bool help;
	public Transform bullitPrefab;
	public string fireball;
	public string fire;
	public AudioClip shootsound;

	public bullitinfireball_1_DD()
	{
		help = true;
	}

	public virtual void Update()
	{
		if (networkView.isMine)
			Shoot();
	}

	public virtual void Shoot()
	{
		if (help && Input.GetButtonDown(fire))
		{
			audio.clip = shootsound;
			audio.Play();
			Transform bullet = (Transform)GameObject.Instantiate(bullitPrefab, GameObject.Find(fireball).transform.position, Quaternion.identity);
			// The push uses this object's forward direction, not the spawn point's. It is a single
			// force of 9000 in the default force mode, applied once at spawn.
			bullet.rigidbody.AddForce(transform.forward * 9000);
		}
	}

	public virtual void Main()
	{
	}
}
