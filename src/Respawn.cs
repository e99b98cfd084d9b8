/*
 * Moves any collider entering this trigger to the RespawnPosition transform's position and
 * rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class Respawn : MonoBehaviour
{
	public Transform RespawnPosition;

	public virtual void OnTriggerEnter(Collider other)
	{
		other.transform.position = RespawnPosition.position;
		other.transform.rotation = RespawnPosition.rotation;
	}

	public virtual void Main()
	{
	}
}
