/*
 * Each GUI pass draws a name field of up to 20 characters below screen centre. Clicking this
 * object's collider saves the text as "l1string", flushes PlayerPrefs and loads level_1_select.
 */
using System;
using UnityEngine;

[Serializable]
public class Enter_Name1 : MonoBehaviour
{
	public string enterName;

	public Enter_Name1()
	{
		enterName = string.Empty;
	}

	public virtual void OnGUI()
	{
		enterName = GUI.TextField(new Rect(Screen.width / 2 - 55, Screen.height / 2 + 150, 100, 20), enterName, 20);
	}

	public virtual void OnMouseDown()
	{
		PlayerPrefs.SetString("l1string", enterName);
		PlayerPrefs.Save();
		Application.LoadLevel("level_1_select");
	}

	public virtual void Main()
	{
	}
}
