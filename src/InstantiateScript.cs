/*
 * At start, creates a cube with a Rigidbody at (790, 0, 900) and grows its default scale of 1 by
 * 100, to 101 on each axis.
 */
using System;
using UnityEngine;

[Serializable]
public class InstantiateScript : MonoBehaviour
{
	public virtual void Start()
	{
		GameObject cube;
		cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cube.AddComponent(typeof(Rigidbody));
		cube.transform.position = new Vector3(790f, 0f, 900f);
		cube.transform.localScale = cube.transform.localScale + new Vector3(100f, 100f, 100f);
	}

	public virtual void Main()
	{
	}
}
