/*
 * Reads the saved best time, last time and best-time name from PlayerPrefs once, at Awake, and
 * writes them into three GUIText labels.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Display_Times : MonoBehaviour
{
	public GUIText Bestl1Time;
	public GUIText Lastl1Time;
	public GUIText BestTimeName;

	public virtual void Awake()
	{
		// GetFloat returns 0 for a missing key, so a fresh install shows a best time of 0.
		Bestl1Time.text = "Best Time: " + PlayerPrefs.GetFloat("l1btime");
		Lastl1Time.text = "Last Time: " + PlayerPrefs.GetFloat("l1lasttime");
		BestTimeName.text = "By: " + PlayerPrefs.GetString("l1string");
	}

	public virtual void Main()
	{
	}
}
