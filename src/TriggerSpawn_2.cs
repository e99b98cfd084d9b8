/*
 * Destroys the scene object named SpawnWave2, found once at Start, when an object tagged Player
 * enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerSpawn_2 : MonoBehaviour
{
     public GameObject SpawnWave2;
    
     public virtual void Start() { 
    SpawnWave2 = GameObject.Find("SpawnWave2"); }
    
    
     public virtual void OnTriggerEnter(Collider other) 
    {
    	if (   other.gameObject.tag == "Player")
       Destroy(SpawnWave2);
    }
}
