/*
 * Times a single level run: a 3-2-1-Go countdown begins in Start, Update adds frame time only
 * after the label empties and before finish, and any trigger entry stops the clock. CheckResults
 * follows 1.5 seconds later, saving the time and loading the new-record scene on a better time,
 * otherwise level select.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Timer_Start_l9 : MonoBehaviour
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
        // The empty label is the start signal, so no time is added during the first 3.2 seconds.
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

        PlayerPrefs.SetFloat("l9lasttime", time);
        
        // An unset key reads 0, so the first run records itself as best, and the comparison below
        // ties and goes to level select.
        if (PlayerPrefs.GetFloat("l9btime") == 0) PlayerPrefs.SetFloat("l9btime", besttime);

        // The new record needs a strictly smaller time: stored 42.0 and run 40.5 reach the else
        // branch and save 40.5.
        if (time >= PlayerPrefs.GetFloat("l9btime"))
        {
            PlayerPrefs.Save();
            Application.LoadLevel("level_2_select");
        
        }
        else
        {
            PlayerPrefs.SetFloat("l9btime", time);
            PlayerPrefs.Save();
            Application.LoadLevel("new_rec9");
            
        }


        
    }
}
