/*
 * Turns the object by a random fraction of speed once at start, then by speed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
    public Vector3 speed;

    public virtual void Start()
    {
        transform.Rotate(speed * UnityEngine.Random.Range(0, 1.0f));
    }

    public virtual void Update()
    {
        transform.Rotate(speed * Time.deltaTime);
    }
}
