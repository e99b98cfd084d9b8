/*
 * Drives a rigidbody with the arrow keys: up and down push it along its own forward axis, and left
 * and right twist it about its own vertical axis.
 */
using System;
using UnityEngine;

[Serializable]
public class zjumper : MonoBehaviour
{
    public float moveForce;
    public float turnForce;

    public zjumper()
    {
        this.moveForce = 700f;
        this.turnForce = 45f;
    }

    public void FixedUpdate()
    {
        if(Input.GetKey("up"))
        {
            // Inside FixedUpdate, deltaTime is the fixed step, so at 0.02 s each step pushes 700 *
            // 0.02 = 14.
            this.rigidbody.AddRelativeForce(Vector3.forward * (this.moveForce * Time.deltaTime));
        }
        if(Input.GetKey("down"))
        {
            this.rigidbody.AddRelativeForce(new Vector3(0, 0, -1) * (this.moveForce * Time.deltaTime));
        }
        if(Input.GetKey("left"))
        {
            this.rigidbody.AddRelativeTorque(0, -(this.turnForce * Time.deltaTime), 0);
        }
        if(Input.GetKey("right"))
        {
            this.rigidbody.AddRelativeTorque(0, this.turnForce * Time.deltaTime, 0);
        }
    }
}
