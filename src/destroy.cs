/*
 * Removes this object when any collider enters its trigger volume.
 */
using System;
using UnityEngine;

[Serializable]
public class destroy : MonoBehaviour
{
	public virtual void OnTriggerEnter()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
