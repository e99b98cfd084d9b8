/*
 * Toggles pause with the P key by setting Time.timeScale to 0 or 1. While paused, OnGUI offers
 * buttons to resume or return to main_menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Pauser : MonoBehaviour
{
	public bool paused;

	public virtual void Update()
	{
		var pausePressed = Input.GetKeyDown("p");
		if (pausePressed && paused == false)
		{
			paused = true;
			Time.timeScale = 0f;
		}
		else if (pausePressed && paused)
		{
			paused = false;
			Time.timeScale = 1f;
		}
	}

	public virtual void OnGUI()
	{
		if (paused == true)
		{
			if (GUI.Button(new Rect(400, 190, 100, 25), "Practice More"))
			{
				// timeScale is global and outlives the scene, so it is restored before loading the
				// menu.
				Time.timeScale = 1f;
				Application.LoadLevel("main_menu");
			}

			if (GUI.Button(new Rect(400, 160, 100, 25), "P = Continue"))
			{
				paused = false;
				Time.timeScale = 1f;
			}
		}
	}

	public virtual void Main()
	{
	}
}
