/*
 * Counts elapsed seconds each frame until any trigger entry stops the count and plays a finish
 * sound, then switches from a live text readout to result labels.
 */
using UnityEngine;

[System.Serializable]
public class Timer : MonoBehaviour {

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
public void OnTriggerEnter () {

finished = true;
// The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
time = Mathf.Round(time*1000)/1000;
audio.clip = finishsound;
audio.Play();
}	
public void OnGUI(){
	
		if(finished){
		    GUI.Label(new Rect(Screen.width/2-50,100,200,50), "Your Time = "+time);
		    GUI.Label(new Rect(Screen.width/2-50,120,200,40), "Best Time = 60.252");
		} else {
		   // Only the shown value is rounded here, so the stored time keeps full precision until
		   // the finish.
		   GuiTime.text = (Mathf.Round(time*1000)/1000).ToString();
		}  
    }
}
