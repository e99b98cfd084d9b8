/*
 * Times one run of a level. Start launches CountDown, which shows 3, 2, 1, Go! on thr21go and then
 * clears it, and that empty text is what lets Update add frame time. Entering a trigger stops the
 * clock and plays finishsound. After 1.5 s, CheckResults stores the run under the l14 keys and
 * loads the next scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Timer_Start_l14 : MonoBehaviour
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

    public virtual void Start()
    {
        time = 0;
        starttime = true;
        if (starttime)
            StartCoroutine("CountDown");
    }

    /// <summary>
    /// Each step plays thr21gosound and waits one second, so the clock starts about 3.2 s after
    /// Start. Update and OnGUI test for exactly string.Empty, so the final text must stay empty.
    /// </summary>
    public virtual System.Collections.IEnumerator CountDown()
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
        if (!finished && thr21go.text == string.Empty)
            time += Time.deltaTime;
    }

    /// <summary>
    /// Each trigger entry starts its own copy of this coroutine. checkOnce, cleared in
    /// CheckResults, lets only the first copy save and change scene.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter()
    {
        finished = true;
        // The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
        time = Mathf.Round(time*1000)/1000;
        audio.clip = finishsound;
        audio.Play();
        besttime = time;
        yield return new WaitForSeconds(1.5f);
        if (checkOnce) CheckResults();
    }

    public virtual void OnGUI()
    {
        if (finished && thr21go.text == string.Empty) GUI.Label(new Rect(Screen.width/2 - 50, 200, 200, 50), "Your Time = " + time); else
        {
            GuiTime.text = (Mathf.Round(time*1000)/1000).ToString();
        }
    }

    public virtual void CheckResults()
    {
        checkOnce = false;
        PlayerPrefs.SetFloat("l14lasttime", time);
        // GetFloat gives 0 for a missing key, so on a first run the best becomes this run's time,
        // the strict test below is false and endgame loads. Later, a run of 10.5 against a stored
        // 11.2 saves 10.5 and loads new_rec14.
        if (PlayerPrefs.GetFloat("l14btime") == 0)
            PlayerPrefs.SetFloat("l14btime", besttime);
        if (time < PlayerPrefs.GetFloat("l14btime"))
        {
            PlayerPrefs.SetFloat("l14btime", time);
            PlayerPrefs.Save();
            Application.LoadLevel("new_rec14");
        } else
        {
            PlayerPrefs.Save();
            Application.LoadLevel("endgame");
        }
    }
}
