/*
 * Sets the texture offset from total elapsed time, with U rising and V falling. At 0.04, each axis
 * shifts one full tile every 25 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Scrolling_texture : MonoBehaviour
{
	public float scrollSpeed;
	public float scrollSpeed2;

	public Scrolling_texture()
	{
		scrollSpeed = 0.04f;
		scrollSpeed2 = 0.04f;
	}

	public virtual void FixedUpdate()
	{
		var offsetY = Time.time * scrollSpeed;
		var offsetX = Time.time * scrollSpeed2;
		var offset = new Vector2(offsetX, -offsetY);
		renderer.material.mainTextureOffset = offset;
	}

	public virtual void Main()
	{
	}
}
