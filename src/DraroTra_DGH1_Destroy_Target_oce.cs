/*
 * Removes the object this component sits on as soon as something tagged ball collides with it.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Destroy_Target_oce : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision theCollision)
	{
		if (theCollision.gameObject.tag == "ball")
			UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
