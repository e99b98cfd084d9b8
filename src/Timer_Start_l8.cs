/*
 * Runs a timed attempt: Start begins the 3-2-1-Go countdown, Update accumulates frame time once
 * the label is cleared and until finish, and entering any trigger ends the run. After a 1.5 second
 * pause CheckResults stores the time and loads the new-record scene when it beats the saved best,
 * otherwise level select.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Timer_Start_l8 : MonoBehaviour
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
        // Counting waits for the countdown, whose label is emptied 3.2 seconds after Start.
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

        PlayerPrefs.SetFloat("l8lasttime", time);
        
        // Because an absent key reads 0, the first run's time becomes the best, and the following
        // check ties and loads level select.
        if (PlayerPrefs.GetFloat("l8btime") == 0) PlayerPrefs.SetFloat("l8btime", besttime);


        // Lower times are better: a stored 15.0 and a run of 14.2 reach the else branch, which
        // saves 14.2 as best.
        if (time >= PlayerPrefs.GetFloat("l8btime"))
        {
            PlayerPrefs.Save();
            Application.LoadLevel("level_2_select");
        
        }
        else
        {
            PlayerPrefs.SetFloat("l8btime", time);
            PlayerPrefs.Save();
            Application.LoadLevel("new_rec8");
            
        } 
    }
}
