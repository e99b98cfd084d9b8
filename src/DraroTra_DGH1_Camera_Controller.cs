/*
 * Keeps the camera behind the target each frame: its yaw eases toward the target's yaw, it sits
 * distance units back along that yaw at the target's height plus height, and then it looks at the
 * target.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Camera_Controller : MonoBehaviour
{
    public Transform target;
    public float distance = 20.0f;
    public float height = 10.0f;
    public float rotationDamping = 3;
    
    public virtual void LateUpdate() 
    {
        float currentRotationAngle = 0;
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        currentRotationAngle = transform.eulerAngles.y;
        // The blend fraction is rotationDamping times frame time, e.g. 3 at 60 fps closes 5
        // percent of the gap each frame.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle,wantedRotationAngle,rotationDamping*Time.deltaTime);
        var currentRotation = Quaternion.Euler(0,currentRotationAngle,0);
        transform.position = target.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        Vector3 position = transform.position;
        position.y = wantedHeight;
        transform.position = position;
        transform.LookAt(target);
    }
}
