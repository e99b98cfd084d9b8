using System;
using UnityEngine;

[Serializable]
public class Splasher : MonoBehaviour
{
	public Transform Splash;

	public virtual void OnTriggerEnter()
	{
		// Spawns a Splash here on every trigger entry, whatever entered.
		Instantiate(Splash, transform.position, transform.rotation);
	}

	public virtual void Main()
	{
	}
}
