/*
 * While the mouse is over this object, turns its material green and plays a select sound, then
 * turns it yellow when the mouse leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Text_Rollover_Green : MonoBehaviour
{
	public AudioClip menuselect1;

	public virtual void OnMouseEnter()
	{
		renderer.material.color = Color.green;
		audio.clip = menuselect1;
		audio.Play();
	}

	public virtual void OnMouseExit()
	{
		renderer.material.color = Color.yellow;
	}

	public virtual void Main()
	{
	}
}
