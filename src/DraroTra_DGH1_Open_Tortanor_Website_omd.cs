/*
 * Clicking this object's collider opens a fixed web address in the system browser.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Open_Tortanor_Website_omd : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.OpenURL("http://www.portfolio.example/");
	}

	public virtual void Main()
	{
	}
}
