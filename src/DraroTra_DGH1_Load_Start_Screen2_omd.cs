/*
 * Clicking this object's collider loads the start_screen2 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Load_Start_Screen2_omd : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("start_screen2");
	}

	public virtual void Main()
	{
	}
}
