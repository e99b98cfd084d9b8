/*
 * S and D move a target Z rotation 90 degrees either way, and presses add up. Each frame the
 * object turns toward that target at up to 55 degrees per second, so a quarter turn takes about
 * 1.6 s.
 */
using System;
using UnityEngine;

[Serializable]
public class Steer_Wheel : MonoBehaviour
{
	public float speed;
	public float rotation;
	public Quaternion qTo;

	public Steer_Wheel()
	{
		speed = 55f;
		qTo = Quaternion.identity;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.S))
		{
			rotation += 90f;
			qTo = Quaternion.Euler(0f, 0f, rotation);
		}

		if (Input.GetKeyDown(KeyCode.D))
		{
			rotation -= 90;
			qTo = Quaternion.Euler(0f, 0f, rotation);
		}

		transform.rotation = Quaternion.RotateTowards(transform.rotation, qTo, speed * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
