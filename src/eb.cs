/*
 * Destroys its object lifeTime seconds after Awake, one second by default.
 */
using System;
using UnityEngine;

[Serializable]
public class eb : MonoBehaviour
{
	public float lifeTime;

	public eb()
	{
		lifeTime = 1f;
	}

	public virtual void Awake()
	{
		UnityEngine.Object.Destroy(gameObject, lifeTime);
	}

	public virtual void Main()
	{
	}
}
