/*
 * Each click adds one frame's duration to a static total shared by every instance.
 */
using UnityEngine;

[System.Serializable]
public class Time_Starter : MonoBehaviour {

[System.NonSerialized]
public static float time;	
    
public void OnMouseDown(){
	time += Time.deltaTime;
}
}
