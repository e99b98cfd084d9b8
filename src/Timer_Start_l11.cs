using UnityEngine;
using System.Collections;

[System.Serializable]
public class Timer_Start_l11 : MonoBehaviour {
	
	public float time;	// define a time float to store the two record values
	public float besttime;
	
	public bool finished = false;
	
	public AudioClip finishsound;
	public GUIText GuiTime;
	public AudioClip thr21gosound;
	public GUIText thr21go;
	public bool starttime = false;
	public bool checkOnce = true;
	
	public void Start( ){
		
		time = 0;
		
		starttime = true;
		if(starttime)
			StartCoroutine("CountDown" );	// countdown to a start
	}
	
	public IEnumerator CountDown() {

		// count down from 3 and displays the numbers in large letters in the middle of the screen
		// when done clears the text ready for the game to begin - see function Update
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = " 3";
		yield return new WaitForSeconds (1);
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = " 2";
		yield return new WaitForSeconds (1);
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = " 1";
		yield return new WaitForSeconds (1);
		audio.clip = thr21gosound;
		audio.Play();
		thr21go.text = "Go!";
		yield return new WaitForSeconds (0.2f);
		thr21go.text = "";
	}
	
	public void Update () {
		

		// Timing starts only once the countdown has cleared the text to an empty string, so the
		// 3.2 s countdown is never counted.
		if( !finished && thr21go.text == "" ) //as long as the trigger in game is not reached yet (set in function OnTriggerEnter), increase time
			time += Time.deltaTime;
				
	}

	public IEnumerator OnTriggerEnter() {
		finished = true;	// trigger in game is reached, so set finished to true
		// The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
		time= Mathf.Round(time*1000)/1000;
		audio.clip = finishsound;
		audio.Play();
		// This copy seeds the stored best time on the first run of the level.
		besttime = time;

		// Wait 1.5 s so the finish sound plays and the time stays on screen before the scene
		// changes.
		yield return new WaitForSeconds(1.5f);

			// checkOnce stops a second trigger entry from saving and loading a scene twice.
			if(checkOnce)CheckResults();
		}
	
	public void OnGUI() {
		
		// checks if the trigger in game is reached and shows the deltatime in large letters in the middle of the screen
		if( finished && thr21go.text == "" )		
			GUI.Label(new Rect (Screen.width / 2 - 50,200,200,50),"Your Time = " + time);	
		else
		{
			GuiTime.text =""+ Mathf.Round(time*1000)/1000;	
		}
	}
	public void CheckResults()	//check the results
	{
		checkOnce = false;
		PlayerPrefs.SetFloat("l11lasttime", time);
		// GetFloat returns 0 for a missing key, so the first finish stores this run as the best.
		// It then equals time, so a first run goes to the level menu, not the record screen.
		if(PlayerPrefs.GetFloat ("l11btime")==0)
			PlayerPrefs.SetFloat("l11btime",besttime);
			
		if (time < PlayerPrefs.GetFloat ("l11btime"))
		{
			PlayerPrefs.SetFloat("l11btime",time);
			PlayerPrefs.Save ();
			Application.LoadLevel ("new_rec11");
		}
		else
		{
			PlayerPrefs.Save ();
			Application.LoadLevel ("level_3_select");

		}
	}
}
