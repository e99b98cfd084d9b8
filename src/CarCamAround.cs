/*
 * Orbits a camera around the target at a fixed five-unit radius, turning 30 degrees per second of
 * accumulated time. It eases the height toward 1.25 and the position toward the orbit point, and
 * keeps looking at the target's ground-level point.
 */
using System;
using UnityEngine;

[Serializable]
public class CarCamAround : MonoBehaviour
{
    public Transform target;
    private float distance = 5.0f;
    private float heightDamping = 2.0f;
    private float rotationDamping = 3.0f;
    private Vector3 lastPos = Vector3.zero;
    private Vector3 currentVelocity = Vector3.zero;

    private float wantedRotationAngle;
    public float rot;

    public virtual void LateUpdate()
    {
        if (!target)
            return;

        Vector3 velocity = (target.position - lastPos)/Time.deltaTime;
        velocity.y = 0;
        lastPos = target.position;
        rot += Time.deltaTime;
        // Example: after 2 seconds rot is 2, so the angle is -45 - 60 = -105 degrees.
        wantedRotationAngle = -45 - (rot * 30);
        float wantedHeight = 1.25f;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        currentRotationAngle = wantedRotationAngle;
        // At 60 fps the factor is 2 × 1/60 ≈ 0.033, so each frame closes about 3% of the height
        // gap.
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        Vector3 pos = target.position;
        // The camera sits five units behind the yaw direction, so it circles the target as the
        // angle grows.
        pos -= currentRotation * Vector3.forward * distance;
        pos.y = currentHeight;

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime * 10);

        // Always look at the target
        Vector3 targetPos = target.position;
        // Zeroing y makes the camera aim at the target's ground-level point.
        targetPos.y = 0;
        transform.LookAt(targetPos);
    }
}
