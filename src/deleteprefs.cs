/*
 * Clicking this object erases every saved PlayerPrefs key, including the stored times and name.
 */
using System;
using UnityEngine;

[Serializable]
public class deleteprefs : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		PlayerPrefs.DeleteAll();
	}

	public virtual void Main()
	{
	}
}
