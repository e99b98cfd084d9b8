using UnityEngine;
using System.Collections;

[System.Serializable]
public class Timerscript : MonoBehaviour
{
	//attributes
	public float time;
	public bool finished = false;
	public AudioClip finishsound;
	public GUIText GuiTime;
	//functions

	public void Update ()
	{
		// Counting stops for good once finished is set.
		if (finished == false)
		{
			time += Time.deltaTime;
		}
	}	
	
	//Stops the timer when the player enters the trigger, waits five seconds, plays the finish sound and loads the next level
	public IEnumerator OnTriggerEnter ()
	{
		// Set before the wait so the clock freezes and results show during the five seconds.
		finished = true;
		// The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
		time = Mathf.Round (time*1000)/1000;
		yield return new WaitForSeconds(5);
		audio.clip = finishsound;
		audio.Play();
		CheckResults();
	}
	
	public void OnGUI ()
	{
		if (finished)
		{
			GUI.Label(new Rect((Screen.width/2 - 50) , 100, 200, 50), "Your Time = " + time);
			GUI.Label(new Rect((Screen.width/2 - 52) , 120, 200, 40), "Best Time = 90.803");
			GUI.Label(new Rect((Screen.width/2 - 62) , 140, 200, 40), "Hard Work = Distinctions");
		}
		else
		{
			GuiTime.text = (Mathf.Round (time*1000)/1000).ToString ();
		}
	}
	public void CheckResults()
	{
		Application.LoadLevel("level3");
	}
}
