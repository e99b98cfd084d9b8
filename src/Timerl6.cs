/*
 * Counts the inspector-set time down until any trigger is entered, then rounds it, waits five
 * seconds, plays the finish sound and loads the endgame scene; OnGUI shows the live value and,
 * once finished, an arrival message.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Timerl6 : MonoBehaviour
{
    public float time;
    public bool finished;
    public AudioClip finishsound;
    public GUIText GuiTime;

    public virtual void  Update ()
    {
        // Nothing stops the count at zero, so the value shown can go negative.
        if (finished == false) time = time - Time.deltaTime;
    }


    public virtual IEnumerator  OnTriggerEnter ()
    {
        finished = true;
        // The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
        time = Mathf.Round(time * 1000) / 1000;
        // During this wait OnGUI already shows the arrival message, since finished is set.
        yield return new WaitForSeconds(5);
        audio.clip = finishsound;
        audio.Play();
        CheckResults();
    }

    public virtual void  OnGUI ()
    {
        if (finished)
        {
            GUI.Label(new Rect(Screen.width / 2 - 65, 100, 200, 40), "You made it! " + time);
            GUI.Label(new Rect(Screen.width / 2 - 51, 120, 200, 40), "Now Entering");
            GUI.Label(new Rect(Screen.width / 2 - 49, 140, 200, 40), "Safe Zone");
        }
        else
        {
            GuiTime.text = (Mathf.Round(time * 1000) / 1000).ToString();
        }
    }

    public virtual void  CheckResults ()
    {        
        Application.LoadLevel("endgame");
        
    }
}
