/*
 * Swings the object along its local direction around its start point, updating every frame from a
 * coroutine begun in Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MovingObject : MonoBehaviour
{
	public float amplitude;
	public float speed;
	public Vector3 direction;
	private Vector3 p0;

	public MovingObject()
	{
		amplitude = 5f;
		speed = 0.2f;
		direction = Vector3.forward;
	}

	public virtual IEnumerator Start()
	{
		p0 = transform.position;
		while (true)
		{
			var dir = transform.TransformDirection(direction);
			// 6.28 ≈ 2π, so speed counts cycles per second: 0.2 gives one full 5-second cycle of
			// ±5 units.
			transform.position = p0 + amplitude * dir * Mathf.Sin(6.28f * speed * Time.time);
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}
