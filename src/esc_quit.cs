/*
 * Checks keyboard shortcuts every frame. R reloads the current scene, Q loads main_level_select, 9
 * loads endgame, and holding Escape quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class esc_quit : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKeyDown("r"))
			Application.LoadLevel(Application.loadedLevel);

		if (Input.GetKeyDown("q"))
			Application.LoadLevel("main_level_select");

		if (Input.GetKeyDown("9"))
			Application.LoadLevel("endgame");

		if (Input.GetKey(KeyCode.Escape))
			Application.Quit();
	}

	public virtual void Main()
	{
	}
}
