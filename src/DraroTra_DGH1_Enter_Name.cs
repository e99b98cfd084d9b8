/*
 * Lets the player type a name of up to 20 characters in an on-screen field.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Enter_Name : MonoBehaviour
{
	public string enterName;

	public DraroTra_DGH1_Enter_Name()
	{
		enterName = string.Empty;
	}

	public virtual void OnGUI()
	{
		enterName = GUI.TextField(new Rect(Screen.width / 2 - 55, Screen.height / 2 + 150, 100, 20), enterName, 20);
	}

	/// <summary>
	/// A click on this object stores the name under the same key that Display_Times reads, saves,
	/// and loads start_screen2.
	/// </summary>
	public virtual void OnMouseDown()
	{
		PlayerPrefs.SetString("l1string", enterName);
		PlayerPrefs.Save();
		Application.LoadLevel("start_screen2");
	}

	public virtual void Main()
	{
	}
}
