/*
 * Times one run of the level: a 3-2-1-Go countdown starts in Start, Update counts only while the
 * countdown label is empty and the run is unfinished, and any trigger entry ends it. CheckResults
 * runs 1.5 seconds later, saves the time, and picks the new-record scene or level select by
 * comparing with the stored best.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Timer_Start_l7 : MonoBehaviour
{
    public float time;
    public float besttime;
    public bool finished;
    public AudioClip finishsound;
    public GUIText GuiTime;
    public AudioClip thr21gosound;
    public GUIText thr21go;
    public bool starttime;

    public bool checkOnce = true;

    public virtual void  Start ()
    {
        time = 0;
        starttime = true;
        if (starttime) StartCoroutine("CountDown");
    }

    public virtual IEnumerator CountDown ()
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


    public virtual void  Update ()
    {
        // Time stays at 0 during the countdown, since the label is cleared only 3.2 seconds after
        // Start.
        if (finished == false && thr21go.text == string.Empty) time = time + Time.deltaTime;
    }


    public virtual IEnumerator  OnTriggerEnter ()
    {
        finished = true;
        // The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
        time = Mathf.Round(time * 1000) / 1000;
        audio.clip = finishsound;
        audio.Play();

        besttime = time;
        yield return new WaitForSeconds(1.5f);
        if (checkOnce) CheckResults();
    }

    public virtual void  OnGUI ()
    {
        if (finished && thr21go.text == string.Empty)
        {
            GUI.Label(new Rect(Screen.width / 2 - 50, 200, 200, 50), "Your Time = " + time);
        }
        else
        {
            GuiTime.text = (Mathf.Round(time * 1000) / 1000).ToString();
        }
    }


    public virtual void  CheckResults ()
    {
        checkOnce = false;

        PlayerPrefs.SetFloat("l7lasttime", time);
        
        // A missing key reads as 0, so on a first run the best becomes this time and the check
        // below ties, sending the player to level select.
        if (PlayerPrefs.GetFloat("l7btime") == 0) PlayerPrefs.SetFloat("l7btime", besttime);


        // A smaller time wins: with 30.0 stored and 27.4 run, the else branch saves 27.4 and loads
        // the record scene.
        if (time >= PlayerPrefs.GetFloat("l7btime"))
        {
            PlayerPrefs.Save();
            Application.LoadLevel("level_2_select");
        
        }
        else
        {
            PlayerPrefs.SetFloat("l7btime", time);
            PlayerPrefs.Save();
            Application.LoadLevel("new_rec7");
            
        } 

        
    }
}
