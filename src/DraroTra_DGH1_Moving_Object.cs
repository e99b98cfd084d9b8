/*
 * Moves the object back and forth along a local direction around its starting position, updated
 * once per frame by a coroutine started from Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Moving_Object : MonoBehaviour
{
	public float amplitude;
	public float speed;
	public Vector3 direction;
	public Vector3 p0;

	public DraroTra_DGH1_Moving_Object()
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
			Vector3 dir = transform.TransformDirection(direction);
			// 6.28 approximates 2π, so speed is in cycles per second. For example, 0.2 gives one
			// full swing every 5 s, reaching ±5 units.
			transform.position = p0 + amplitude * dir * Mathf.Sin(6.28f * speed * Time.time);
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}
