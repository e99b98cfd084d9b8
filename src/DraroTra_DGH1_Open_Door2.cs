/*
 * When an object tagged Player enters this trigger, finds the object named Door2 and plays its
 * Door_Open2 animation.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Open_Door2 : MonoBehaviour
{
	public AnimationClip doorClip;

	public virtual void OnTriggerEnter(Collider player)
	{
		if (player.tag == "Player")
			GameObject.Find("Door2").animation.Play("Door_Open2");
	}

	public virtual void Main()
	{
	}
}
