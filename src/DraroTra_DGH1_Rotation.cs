/*
 * Spins the object about its Y axis at 60 degrees per second, independent of frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Rotation : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(0, 60 * Time.deltaTime, 0);
	}

	public virtual void Main()
	{
	}
}
