/*
 * Hides both brake light renderers at start, shows them while Space is held and hides them again
 * when Space is released.
 */
using System;
using UnityEngine;

[Serializable]
public class Brake_lights : MonoBehaviour
{
    //Brake lights
    public GameObject leftBrakeLight;
    public GameObject rightBrakeLight;

    public virtual void Start()
    {
        leftBrakeLight.renderer.enabled = false;
        rightBrakeLight.renderer.enabled = false;
    }

    public virtual void Update()
    {
        // Only the press and release frames change anything, so the lights stay as they are while
        // the key is held.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            leftBrakeLight.renderer.enabled = true;
            rightBrakeLight.renderer.enabled = true;
        }
        else if (Input.GetKeyUp(KeyCode.Space))
        {
            leftBrakeLight.renderer.enabled = false;
            rightBrakeLight.renderer.enabled = false;
        }
    }
}
