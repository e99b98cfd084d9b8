// Stand-in for the Unity engine: bodies, colliders and contacts. Physics is not simulated: forces change
// velocities, the controllers stop at the floor y = 0, and the host delivers the contacts.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Acceleration = 5 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public Vector3 centerOfMass;
		public float mass = 1;
		public bool freezeRotation;
		public bool isKinematic;

		/// <summary>
		/// Velocity changes at once by one fixed 0.02 s step, so a force of 50 on mass 2 adds 0.5;
		/// Unity applies the force during the next physics step.
		/// </summary>
		static Vector3 Change(Vector3 force, ForceMode mode, float mass)
		{
			return mode == ForceMode.Acceleration ? force * 0.02f : force * 0.02f / mass;
		}

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode) { velocity += Change(force, mode, mass); }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
		/// <summary>
		/// Torque is divided by mass here, not by the inertia tensor as in Unity.
		/// </summary>
		public void AddRelativeTorque(float x, float y, float z)
		{
			angularVelocity += Change(transform.rotation * new Vector3(x, y, z), ForceMode.Force, mass);
		}
		// Off the centre of mass the force also turns the body.
		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			AddForce(force);
			Vector3 arm = position - (transform.position + transform.rotation * centerOfMass);
			angularVelocity += Change(Vector3.Cross(arm, force), ForceMode.Force, mass);
		}
	}

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody { get { return rigidbody; } }
	}

	public class Collision
	{
		public GameObject gameObject;
		public Rigidbody rigidbody;
		public Collider collider;
		public Transform transform;
	}

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class ControllerColliderHit
	{
		public Collider collider;
		public Transform transform;
		public Vector3 moveDirection;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class CharacterController : Collider
	{
		public CollisionFlags collisionFlags;
		// The direction of the last move, handed on with a hit.
		public Vector3 lastMove;

		public bool isGrounded { get { return (collisionFlags & CollisionFlags.Below) != 0; } }

		public CollisionFlags Move(Vector3 motion)
		{
			lastMove = motion.normalized;
			Vector3 p = transform.position + motion;
			collisionFlags = CollisionFlags.None;
			if (p.y <= 0 && motion.y <= 0)
			{
				p.y = 0;
				collisionFlags = CollisionFlags.Below;
			}
			transform.position = p;
			return collisionFlags;
		}
	}

	public struct WheelHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Collider
	{
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
		public float rpm;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;

		public bool GetGroundHit(out WheelHit hit)
		{
			Vector3 p = transform.position;
			hit = new WheelHit();
			if (p.y < 0 || p.y > radius + suspensionDistance) return false;
			hit.point = new Vector3(p.x, 0, p.z);
			return true;
		}
	}
}
