/*
 * Shows a hint label, asking for a ball on the pressure pad, while a collider is inside this
 * object's trigger volume.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Display_Shoot_Ball_ote : MonoBehaviour
{
	/// <summary>
	/// Starts true from the constructor, so the hint stays hidden until a trigger entry sets it
	/// false.
	/// </summary>
	public bool winState;

	public DraroTra_DGH1_Display_Shoot_Ball_ote()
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
			GUI.Label(new Rect(Screen.width / 2 - 50, 200, 200, 50), "Shoot ball on to pressure pad!");
		else
			GUI.Label(new Rect(Screen.width / 2 - 50, 200, 200, 50), string.Empty);
	}

	public virtual void Main()
	{
	}
}
