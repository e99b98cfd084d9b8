/*
 * Keeps a vehicle level by comparing how far the two wheels' suspensions are compressed each
 * physics step, then pushing one side down and the other up in proportion to the difference.
 */
using System;
using UnityEngine;

[Serializable]
public class Antiroll : MonoBehaviour
{
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll = 5000.0f;

    public virtual void FixedUpdate()
    {
        WheelHit hit = new WheelHit();
        // A wheel that is not touching the ground keeps a travel of 1, which counts as fully
        // extended.
        float travelL = 1f;
        float travelR = 1f;

        bool groundedL = WheelL.GetGroundHit(out hit);

        // Travel is the fraction of suspension left extended: how far the hit point is below the
        // wheel centre, minus the radius, divided by suspensionDistance.
        if (groundedL)
            travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
        
        bool groundedR = WheelR.GetGroundHit(out hit);

        if (groundedR)
            travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

        // Example: travelL 0.4 and travelR 0.6 give (0.4 - 0.6) × 5000 = -1000.
        float antiRollForce = (travelL - travelR) * AntiRoll;

        if (groundedL)
            rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce,
                   WheelL.transform.position);

        if (groundedR)
            rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce,
                   WheelR.transform.position);
    }
}
