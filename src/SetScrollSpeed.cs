/*
 * Adds up scaled time, negated when flipDirection is set, and passes the total to the material's
 * _EnvTimer shader property every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SetScrollSpeed : MonoBehaviour
{
    public bool flipDirection;
    public float speed = 0;

    private float timer = 0;

    public virtual void Update()
    {
        // With speed 0 the timer never changes, so the value the shader receives stays fixed.
        timer += (!flipDirection) ? Time.deltaTime * speed : Time.deltaTime * -speed;
        renderer.material.SetFloat("_EnvTimer", timer);
    }
}
