/*
 * Runs a 3-2-1-Go countdown, then times the run until a collider enters this trigger and shows the
 * rounded time. After 4 s it saves the time to PlayerPrefs and loads the next scene. Update and
 * OnGUI treat an empty countdown label as the sign that timing is live.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Timer : MonoBehaviour
{
	public float time;
	public float besttime;
	public bool finished;
	public AudioClip finishsound;
	public GUIText GuiTime;
	public AudioClip thr21gosound;
	public GUIText thr21go;
	public bool starttime;

	public virtual void Start()
	{
		time = 0;
		starttime = true;
		if (starttime)
			StartCoroutine("CountDown");
	}

	public virtual IEnumerator CountDown()
	{
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = " 3";
		yield return new WaitForSeconds(1);
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = " 2";
		yield return new WaitForSeconds(1);
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = " 1";
		yield return new WaitForSeconds(1);
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = "Go!";
		yield return new WaitForSeconds(0.2f);
		thr21go.text = string.Empty;
	}

	public virtual void Update()
	{
		// Timing starts only after the countdown clears the label, so the 3.2 s countdown is not
		// counted.
		if (!finished && thr21go.text == string.Empty)
			time += Time.deltaTime;
	}

	public virtual IEnumerator OnTriggerEnter()
	{
		finished = true;
		// The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
		time = Mathf.Round(time * 1000) / 1000;
		audio.clip = finishsound;
		audio.Play();
		besttime = time;
		yield return new WaitForSeconds(4);
		CheckResults();
	}

	public virtual void OnGUI()
	{
		if (finished && thr21go.text == string.Empty)
			GUI.Label(new Rect(Screen.width / 2 - 50, 200, 200, 50), "Your Time = " + time);
		else
		{
			GuiTime.text = (Mathf.Round(time * 1000) / 1000).ToString();
		}
	}

	public virtual void CheckResults()
	{
		// An unset best time reads as 0, so the first finish seeds it with this run. The
		// comparison below then finds the two equal and loads credits3.
		if (PlayerPrefs.GetFloat("l1btime") == 0)
			PlayerPrefs.SetFloat("l1btime", besttime);

		PlayerPrefs.SetFloat("l1lasttime", time);
		// Only a strictly faster time replaces the stored best and loads new_rec.
		if (time >= PlayerPrefs.GetFloat("l1btime"))
		{
			PlayerPrefs.Save();
			Application.LoadLevel("credits3");
		}
		else
		{
			PlayerPrefs.SetFloat("l1btime", time);
			PlayerPrefs.Save();
			Application.LoadLevel("new_rec");
		}
	}

	public virtual void Main()
	{
	}
}
