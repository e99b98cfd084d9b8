using UnityEngine;

[System.Serializable]
public class Steer_Wheel2 : MonoBehaviour {

public Transform steeringWheel; // The visual steering wheel
public Transform car; // The rigidbody's transform

public void Update () {
	// Copies the raw quaternion y component, not an angle in degrees.
	float v = car.transform.rotation.y;
	Quaternion q = steeringWheel.transform.rotation;
	q.z = v;
	steeringWheel.transform.rotation = q;
}
}
