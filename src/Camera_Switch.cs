/*
 * Shows one of three cameras at a time: the first at start, then whichever of keys 1, 2 or 3 was
 * pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera_Switch : MonoBehaviour
{
    public Camera camera1;
    public Camera camera2;
    public Camera camera3;

    public virtual void Start()
    {
        // Turning the other two off each time means only one camera ever renders to the screen.
        camera1.enabled = true;
        camera2.enabled = false;
        camera3.enabled = false;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("1"))
        {
            camera1.enabled = true;
            camera2.enabled = false;
            camera3.enabled = false;
        }

        if (Input.GetKeyDown("2"))
        {
            camera1.enabled = false;
            camera2.enabled = true;
            camera3.enabled = false;
        }

        if (Input.GetKeyDown("3"))
        {
            camera1.enabled = false;
            camera2.enabled = false;
            camera3.enabled = true;
        }
    }
}
