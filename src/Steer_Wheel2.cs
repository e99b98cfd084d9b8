using UnityEngine;

[System.Serializable]
public class Steer_Wheel2 : MonoBehaviour {

public Transform steeringWheel; // The visual steering wheel
public Transform car; // The rigidbody's transform

public void Update () {
	// The wheel's roll follows the car's yaw, in degrees.
	float yaw = car.transform.eulerAngles.y;
	Vector3 angles = steeringWheel.transform.eulerAngles;
	angles.z = yaw;
	steeringWheel.transform.eulerAngles = angles;
}
}
