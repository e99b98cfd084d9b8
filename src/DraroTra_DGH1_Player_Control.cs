/*
 * Drives a CharacterController from input axes. The horizontal axis turns the object, the vertical
 * axis moves it forward or back, and a matching animation is cross-faded in. Input changes speed
 * and direction only while grounded, and gravity is applied every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Player_Control : MonoBehaviour
{
	public float walkSpeed;
	public int gravity;
	public Vector3 moveDirection;
	public CharacterController charController;

	public DraroTra_DGH1_Player_Control()
	{
		walkSpeed = 1f;
		gravity = 100;
		moveDirection = Vector3.zero;
	}

	public virtual void Start()
	{
		charController = (CharacterController)GetComponent(typeof(CharacterController));
		animation.wrapMode = WrapMode.Loop;
	}

	public virtual void Update()
	{
		if (charController.isGrounded)
		{
			if (Input.GetAxis("Vertical") > 0.1f)
			{
				animation.CrossFade("Run");
				walkSpeed = 0.5f;
			}
			else
			{
				animation.CrossFade("Idle");
			}

			if (Input.GetAxis("Vertical") < -0.1f)
			{
				animation["Walk"].speed = -0.5f;
				animation.CrossFade("Walk");
				walkSpeed = 0.125f;
			}

			if (Input.GetAxis("Horizontal") != 0 && Input.GetAxis("Vertical") == 0)
				animation.CrossFade("Walk");

			// Yaw changes by up to 5 degrees per frame. For example, a full right axis of 1 at 60
			// fps turns the object 300 degrees per second.
			float yaw = transform.eulerAngles.y + Input.GetAxis("Horizontal") * 5;
			Vector3 angles = transform.eulerAngles;
			angles.y = yaw;
			transform.eulerAngles = angles;
			moveDirection = new Vector3(0, 0, Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
		}

		// moveDirection is not reset while airborne, so the downward velocity keeps growing by
		// gravity × deltaTime each frame until the controller is grounded.
		moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
		// walkSpeed keeps the last value set, for example 0.5 after running forward, so backing up
		// switches it to 0.125 until the next forward run.
		charController.Move(moveDirection * walkSpeed);
	}

	public virtual void Main()
	{
	}
}
