using System;
using UnityEngine;

[Serializable]
public class Addforce_op_dir1 : MonoBehaviour
{
    public float explosionStrength = 10.0f;

    public virtual void OnCollisionEnter(Collision target)
    {
        // Pushes against the other body's own velocity, if it has a body. Acceleration mode ignores
        // its mass.
        if (target.rigidbody == null) return;
        Vector3 direction = -target.rigidbody.velocity.normalized * explosionStrength;
        target.rigidbody.AddForce(direction, ForceMode.Acceleration);
    }
}
