/*
 * Shows a centred rule label about shooting targets while a collider is inside this object's
 * trigger volume, and clears it on exit.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Display_Win_Rule_ote : MonoBehaviour
{
	public bool winState;

	public DraroTra_DGH1_Display_Win_Rule_ote()
	{
		winState = true;
	}

	public virtual void OnTriggerEnter()
	{
		winState = false;
	}

	public virtual void OnTriggerExit()
	{
		winState = true;
	}

	public virtual void OnGUI()
	{
		if (winState == false)
			GUI.Label(new Rect(Screen.width / 2 - 50, 200, 200, 50), "You must shoot at least 13 targets");
		else
			GUI.Label(new Rect(Screen.width / 2 - 50, 200, 200, 50), string.Empty);
	}

	public virtual void Main()
	{
	}
}
