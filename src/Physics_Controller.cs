/*
 * Moves a CharacterController in the X-Y plane: horizontal input sets x speed and turns the model
 * between 0 and 180 degrees of yaw, while jump and gravity drive y speed. During cc.Move,
 * OnControllerColliderHit marks a dynamic rigidbody landed on as the platform or shoves a bumped
 * one sideways. In the next Update the player is carried by that platform's movement.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class Physics_Controller : MonoBehaviour
{
	public float speed;
	public float gravity;
	public float jumpSpeed;
	public float terminalVelocity;
	private CharacterController cc;
	private Vector3 moveDir;
	private float dTime;
	private bool grounded;
	private Transform platform;
	private Transform lastPlatform;
	private Vector3 lastPlatformPosition;
	private float turn;
	public float turnSpeed;

	public Physics_Controller()
	{
		speed = 13f;
		gravity = 20f;
		jumpSpeed = 20f;
		terminalVelocity = 60f;
		moveDir = new Vector3(0f, 0f, 0f);
		grounded = true;
		turnSpeed = 100f;
	}

	public virtual void Start()
	{
		cc = GetComponent<CharacterController>();
	}

	public virtual void Update()
	{
		dTime = Time.deltaTime;
		var horizontal = Input.GetAxis("Horizontal");
		if (horizontal != 0)
		{
			moveDir.x = Input.GetAxis("Horizontal") * speed;
			if (horizontal < 0)
			{
				// At turnSpeed 100, a full turn from 0 to 180 degrees takes 1.8 seconds of
				// holding.
				turn += turnSpeed * Time.deltaTime;
				if (turn > 180)
				{
					turn = 180;
				}

				transform.rotation = Quaternion.Euler(0f, turn, 0f);
			}
			else if (horizontal > 0)
			{
				turn -= turnSpeed * Time.deltaTime;
				if (turn < 0)
				{
					turn = 0;
				}

				transform.rotation = Quaternion.Euler(0f, turn, 0f);
			}
		}
		else
		{
			moveDir.x = 0;
		}

		if (grounded == true)
		{
			if (Input.GetAxis("Jump") != 0)
			{
				moveDir.y = jumpSpeed;
			}
			else
			{
				// A slight downward speed keeps the move touching the ground, so the Below flag
				// and grounded stay set.
				moveDir.y = -0.01f;
			}
		}
		else
		{
			moveDir.y = moveDir.y - gravity * dTime;
		}

		if (moveDir.y <= -terminalVelocity)
		{
			moveDir.y = -terminalVelocity;
		}

		if (platform != null)
		{
			// On the same platform as last frame, the player is carried as far as it has moved since.
			if (lastPlatform == platform)
			{
				var platformDelta = lastPlatformPosition - platform.position;
				transform.position = transform.position - platformDelta;
				Debug.Log(platformDelta);
			}

			lastPlatformPosition = platform.position;
		}

		lastPlatform = platform;

		// Cleared before Move, so it holds only a platform hit during this frame's move.
		platform = null;
		cc.Move(this.moveDir * this.dTime);
		var position = transform.position;
		// Pins the character to the z = 0 plane after every move.
		position.z = 0;
		transform.position = position;
		if ((cc.collisionFlags & CollisionFlags.Below) != 0)
		{
			grounded = true;
		}
		else
		{
			grounded = false;
		}
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		var body = hit.collider.attachedRigidbody;
		if (body == null || body.isKinematic)
		{
			return;
		}

		if (hit.moveDirection.y < -0.5f)
		{
			platform = hit.transform;
		}
		else
		{
			var pushDir = new Vector3(hit.moveDirection.x, 0f, hit.moveDirection.z);
			// Pushes at a quarter of walk speed, e.g. 13 / 4 = 3.25 units per second.
			body.velocity = pushDir * speed / 4;
		}
	}

	public virtual void Main()
	{
	}
}
