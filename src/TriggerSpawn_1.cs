/*
 * Destroys the scene object named SpawnWave1, found once at Start, when an object tagged Player
 * enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerSpawn_1 : MonoBehaviour
{
     public GameObject SpawnWave1;
    
     public virtual void Start()
    { SpawnWave1 = GameObject.Find("SpawnWave1"); }
    
    
     public virtual void OnTriggerEnter(Collider other) 
    {
    	if (   other.gameObject.tag == "Player")
       Destroy(SpawnWave1);
    }
}
