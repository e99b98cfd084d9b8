/*
 * Scrolls the main texture of this object's material diagonally over time, moving X by
 * scrollSpeed2 per second and Y downward by scrollSpeed per second.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Scrolling_Texture : MonoBehaviour
{
	public float scrollSpeed;
	public float scrollSpeed2;

	public DraroTra_DGH1_Scrolling_Texture()
	{
		scrollSpeed = 0.04f;
		scrollSpeed2 = 0.03f;
	}

	public virtual void FixedUpdate()
	{
		// Offsets are computed from Time.time instead of being accumulated. For example, after 10
		// s the Y offset is -0.4.
		float offsetY = Time.time * scrollSpeed;
		float offsetX = Time.time * scrollSpeed2;
		renderer.material.mainTextureOffset = new Vector2(offsetX, -offsetY);
	}

	public virtual void Main()
	{
	}
}
