using UnityEngine;
using System.Collections;

[System.Serializable]
public class TimerDL6 : MonoBehaviour {

[SerializeField]
public float time;

public bool finished;

public AudioClip finishsound;

public GUIText GuiTime;

public void Update () {
	if(finished==false){
 		time += Time.deltaTime;
	}
}
/// <summary>
/// Runs as a coroutine, so results show at once, but sound and scene wait five seconds.
/// </summary>
public IEnumerator OnTriggerEnter () {

	finished = true;
	// The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
	time = Mathf.Round(time*1000)/1000;
	yield return new WaitForSeconds (5);
	audio.clip = finishsound;
	audio.Play();
	CheckResults();
}	
public void OnGUI(){
	
		if(finished){
		    GUI.Label(new Rect(Screen.width/2-50,100,200,50), "Your Time = "+time);
		    GUI.Label(new Rect(Screen.width/2-50,120,200,40), "Best Time = 41.233");
		} else {
		   GuiTime.text = (Mathf.Round(time*1000)/1000).ToString();
		}  
    }
    public void CheckResults(){
	// Distinction needs 65 seconds or less and a final score of 15; anything else loads merit6.
	if (time<=65 && score.finalScore == 15){
	    Application.LoadLevel("distinction6");
	} else {
	    Application.LoadLevel("merit6");
	}    
    }
}
