/*
 * When an object tagged Player enters this trigger, finds the object named Door and plays its
 * Door_Open animation.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Open_Door : MonoBehaviour
{
	public AnimationClip doorClip;

	public virtual void OnTriggerEnter(Collider player)
	{
		if (player.tag == "Player")
			GameObject.Find("Door").animation.Play("Door_Open");
	}

	public virtual void Main()
	{
	}
}
