using UnityEngine;
using System;

[Serializable]
public class ztest_PC : MonoBehaviour
{
    public float MoveSpeed;
    public float JumpSpeed;
    public Vector3 MoveDirection;
    public float Gravity;
    public bool JumpActive;

    public ztest_PC()
    {
        this.MoveSpeed = 50f;
        this.JumpSpeed = 55f;
        this.MoveDirection = Vector3.zero;
        this.Gravity = 45f;
    }

    public void Start()
    {
    }

    public void Update()
    {
        // Input is read only while JumpActive, which Main sets when the last move ended on the
        // ground.
        if(this.JumpActive)
        {
            this.MoveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            this.MoveDirection = this.transform.TransformDirection(this.MoveDirection);
            this.MoveDirection *= this.MoveSpeed;
        }
        this.Main();
    }

    public void Main()
    {
        // Space jumps from the ground; gravity and the move apply every frame. A jump sets the
        // vertical speed, then gravity subtracts at once, e.g. 55 - 45 * 0.02 = 54.1.
        if(this.JumpActive && Input.GetKey(KeyCode.Space))
            this.MoveDirection.y = this.JumpSpeed;
        this.MoveDirection.y -= this.Gravity * Time.deltaTime;
        CharacterController component = (CharacterController) this.GetComponent(typeof(CharacterController));
        CollisionFlags collisionFlags = component.Move(this.MoveDirection * Time.deltaTime);
        // Grounded only when the move hit something below, allowing the next jump.
        this.JumpActive = (collisionFlags & CollisionFlags.Below) != 0;
    }
}
