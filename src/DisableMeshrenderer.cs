/*
 * Hides the assigned object's renderer when any collider enters this trigger and shows it again
 * when one exits.
 */
using System;
using UnityEngine;

[Serializable]
public class DisableMeshrenderer : MonoBehaviour
{
	public GameObject whatever;

	public virtual void OnTriggerEnter(Collider other)
	{
		whatever.renderer.enabled = false;
	}

	public virtual void OnTriggerExit(Collider other)
	{
		whatever.renderer.enabled = true;
	}

	public virtual void Main()
	{
	}
}
