/*
 * Draws a centred column of Rules, Play, Credits and Quit buttons in an area of inspector-set
 * size. Each press assigns and plays the menu sound, then loads its scene or quits.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Start_Screen_GUI : MonoBehaviour
{
	public float areaWidth;
	public float areaHeight;
	public AudioClip menusound;

	public virtual void OnGUI()
	{
		// x centres the area horizontally. For example, a width of 800 with an area of 300 gives
		// 250.
		float x = Screen.width * 0.5f - areaWidth * 0.5f;
		// The area is centred, e.g. a height of 600 with an area of 200 gives y of 200.
		float y = Screen.height * 0.5f - areaHeight * 0.5f;
		GUILayout.BeginArea(new Rect(x, y, areaWidth, areaHeight));
		if (GUILayout.Button("Rules"))
		{
			audio.clip = menusound;
			audio.Play();
			Application.LoadLevel("rules2");
		}

		if (GUILayout.Button("Play"))
		{
			audio.clip = menusound;
			audio.Play();
			Application.LoadLevel("level4");
		}

		if (GUILayout.Button("Credits"))
		{
			audio.clip = menusound;
			audio.Play();
			Application.LoadLevel("credits2");
		}

		if (GUILayout.Button("Quit"))
		{
			audio.clip = menusound;
			audio.Play();
			Application.Quit();
		}

		GUILayout.EndArea();
	}

	public virtual void Main()
	{
	}
}
