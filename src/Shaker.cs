/*
 * Moves the target transform by a fresh random offset of up to 0.7 units per axis every frame;
 * offsets add to the current position, so it wanders rather than returning to a rest point.
 */
using System;
using UnityEngine;

[Serializable]
public class Shaker : MonoBehaviour
{
     public Transform ObjToShake;
    
     public virtual void Update() 
    {
    	float offsetX = UnityEngine.Random.Range(0.7f, - 0.7f);
        float offsetY = UnityEngine.Random.Range(0.7f, - 0.7f);
        float offsetZ = UnityEngine.Random.Range(0.7f, - 0.7f);
        ObjToShake.transform.position = ObjToShake.transform.position + new Vector3(offsetX, offsetY, offsetZ);
    }
}
