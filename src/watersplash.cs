/*
 * Spawns an unrotated copy of the splash prefab at this object's position whenever something
 * enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class watersplash : MonoBehaviour
{
    public GameObject splashPrefab;

    public void OnTriggerEnter()
    {
        UnityEngine.Object.Instantiate(this.splashPrefab, this.transform.position, Quaternion.identity);
    }
}
