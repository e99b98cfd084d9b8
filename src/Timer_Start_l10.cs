using UnityEngine;
using System.Collections;

[System.Serializable]
public class Timer_Start_l10 : MonoBehaviour {
	
	public float time;	// define a time float to store the two record values
	public float besttime;

	public bool finished = false;
	
	public AudioClip finishsound;
	public AudioClip menuselect1;
	public GUIText GuiTime;
	public GUIText Text;
	[System.NonSerialized]
	public static bool starttime = false;

	public void Start( ){
		
		time = 0;
		
		starttime = true;
		if(starttime)
			StartCoroutine("CountDown" );		// countdown to a start
	}
	
	public IEnumerator CountDown() {
		
		// count down from 3 and displays the numbers in large letters in the middle of the screen
		// when done clears the text ready for the game to begin - see function Update
		
		audio.clip = finishsound;
		audio.Play();
		Text.text = " 3";
		yield return new WaitForSeconds (1);
		audio.clip = finishsound;
		audio.Play();
		Text.text = " 2";
		yield return new WaitForSeconds (1);
		audio.clip = finishsound;
		audio.Play();
		Text.text = " 1";
		yield return new WaitForSeconds (1);
		audio.clip = finishsound;
		audio.Play();
		Text.text = "Go!";
		yield return new WaitForSeconds (0.2f);
		Text.text = "";
	}
	
	public IEnumerator OnTriggerEnter() {
	finished = true;	// trigger in game is reached, so set finished to true
	// The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
	time= Mathf.Round(time*1000)/1000;
	// This copy seeds the stored best time on the first run of the level.
	besttime = time;

	// Wait 2 s after the finish before results are saved and the scene changes.
	yield return new WaitForSeconds (2);
	CheckResults();
	}

	public void Update () {
		// Timing starts only once the countdown has cleared the text to an empty string, so the
		// 3.2 s countdown is not counted.
		if( !finished && Text.text == "" ) //as long as the trigger in game is not reached yet (set in function OnTriggerEnter), increase time
			time += Time.deltaTime;
				
	}
	
	public void OnGUI() {

		// checks if the trigger in game is reached and shows the deltatime in large letters in the middle of the screen
		if( finished && Text.text == "" )		
			GUI.Label(new Rect (Screen.width / 2 - 50,100,200,50),"Your Time = " + time);	
		else
		{
			
			GuiTime.text =""+ Mathf.Round(time*1000)/1000;	
		}
	}
	
	public void CheckResults()	//check the results
	{
	
		// GetFloat returns 0 for a missing key, so the first finish stores this run as the best.
		// It then equals time, so a first run goes to the level menu, not the record screen.
		if(PlayerPrefs.GetFloat ("l10btime")==0)
			PlayerPrefs.SetFloat("l10btime" , besttime);
			
		PlayerPrefs.SetFloat("l10lasttime" , time);
		
		if (time < PlayerPrefs.GetFloat ("l10btime"))
		{
			PlayerPrefs.SetFloat("l10btime" , time);
			
			PlayerPrefs.Save ();
			Application.LoadLevel ("new_rec_medium");
		}
		else
		{
			PlayerPrefs.Save ();
			
			Application.LoadLevel ("level_2_select");
		}
	}
}
