/*
 * Spins the object about its local Y axis at 60 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotation : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(0f, 60 * Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}
}
