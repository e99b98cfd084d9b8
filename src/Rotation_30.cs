/*
 * Spins the object about its local Y axis at 30 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotation_30 : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(0f, 30 * Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}
}
