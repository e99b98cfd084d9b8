/*
 * Times a run that ends when the player clicks this object. Start resets the clock and launches
 * CountDown, which shows 3, 2, 1, Go! on Text and then clears it. Update adds frame time only
 * while Text is empty and the run is unfinished. OnMouseDown stops and rounds the clock, and two
 * seconds later CheckResults stores the run under the l5 keys and loads a scene. Hovering turns
 * the material red until the pointer leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class Timer_Start_l5 : MonoBehaviour
{
    public float time;
    public float besttime;
    public bool finished;
    public AudioClip finishsound;
    public AudioClip menuselect1;
    public GUIText GuiTime;
    public static int clicks = 0;
    public GUIText Text;
    public static bool starttime;
    /// <summary>
    /// Holds the colour OnMouseEnter saves before tinting, so that OnMouseExit can restore it.
    /// </summary>
    private Color startColor;

    public virtual void OnMouseEnter()
    {
        startColor = renderer.material.color;
        renderer.material.color = Color.red;
        audio.clip = menuselect1;
        audio.Play();
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = startColor;
    }

    public virtual void Start()
    {
        time = 0;
        clicks = 0;
        starttime = true;
        if (starttime)
            StartCoroutine("CountDown");
    }

    /// <summary>
    /// The beeps here use finishsound. The clock starts about 3.2 s after Start, when Text becomes
    /// string.Empty.
    /// </summary>
    public virtual System.Collections.IEnumerator CountDown()
    {
        audio.clip = finishsound;
        audio.Play();
        Text.text = " 3";
        yield return new WaitForSeconds(1);
        audio.clip = finishsound;
        audio.Play();
        Text.text = " 2";
        yield return new WaitForSeconds(1);
        audio.clip = finishsound;
        audio.Play();
        Text.text = " 1";
        yield return new WaitForSeconds(1);
        audio.clip = finishsound;
        audio.Play();
        Text.text = "Go!";
        yield return new WaitForSeconds(0.2f);
        Text.text = string.Empty;
    }

    /// <summary>
    /// The two-second wait leaves the "Your Time" label on screen before the scene changes. A click
    /// while the countdown shows does nothing.
    /// </summary>
    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        if (Text.text != string.Empty) yield break;
        finished = true;
        // The result is kept to milliseconds, e.g. 12.34567 becomes 12.346.
        time = Mathf.Round(time*1000)/1000;
        besttime = time;
        yield return new WaitForSeconds(2);
        CheckResults();
    }

    public virtual void Update()
    {
        if (!finished && Text.text == string.Empty)
            time += Time.deltaTime;
    }

    public virtual void OnGUI()
    {
        // After the click, the result label sits at y 100 with its left edge 50 px left of centre,
        // e.g. x 350 on an 800-wide screen. Until then GuiTime shows the time to milliseconds.
        if (finished && Text.text == string.Empty) GUI.Label(new Rect(Screen.width/2 - 50, 100, 200, 50), "Your Time = " + time); else
        {
            GuiTime.text = (Mathf.Round(time*1000)/1000).ToString();
        }
    }

    public virtual void CheckResults()
    {
        // A missing key reads as 0, so a first run seeds the best with this run's time; time then
        // equals it, the strict test fails and level_1_select loads. A run of 6.3 against a stored
        // 7.1 instead saves 6.3 and loads new_rec_easy.
        if (PlayerPrefs.GetFloat("l5btime") == 0)
            PlayerPrefs.SetFloat("l5btime", besttime);
        PlayerPrefs.SetFloat("l5lasttime", time);
        if (time < PlayerPrefs.GetFloat("l5btime"))
        {
            PlayerPrefs.SetFloat("l5btime", time);
            PlayerPrefs.Save();
            Application.LoadLevel("new_rec_easy");
        } else
        {
            PlayerPrefs.Save();
            Application.LoadLevel("level_1_select");
        }
    }
}
