/*
 * Finds the object tagged Player at start, then each frame turns smoothly toward it and moves
 * forward at moveSpeed units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class ChaseAI : MonoBehaviour
{
    public Transform target;
    public int moveSpeed = 3;
    public int rotationSpeed = 3;
    public Transform myTransform;

    public virtual void Awake()
    {
        myTransform = transform;
    }

    public virtual void Start()
    {
        GameObject go = GameObject.FindWithTag("Player");
        target = go.transform;
    }


    public virtual void Update()
    {
        // The Slerp factor is a share of the remaining turn: 3 × 1/60 = 0.05 at 60 fps.
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);

        myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
    }
}
