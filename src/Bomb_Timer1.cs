/*
 * Counts down from 100 on a static timer that every instance shares, and shows it and a kill count
 * as GUI text. When the timer reaches zero it plays an explosion sound, spawns the prefab and
 * reloads the easy scene two seconds later. Entering any trigger adds seven seconds and 27 kills.
 * Leaving the trigger saves the kills to PlayerPrefs and destroys this object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Bomb_Timer1 : MonoBehaviour
{
    [NonSerialized]
    public static float bombTime;
    public bool finished = false;
    public bool resetBomb = false;

    public Transform explosionPrefab;

    public AudioClip explosionSound;

    public GUIText bombTimeGUI;

    [NonSerialized]
    public static int kills;

    public GUIText killsnum;

    public virtual void Start()
    {
        bombTime = 100;
        // GetInt returns 0 when the "kills" key has never been saved.
        kills = PlayerPrefs.GetInt("kills");
    }

    public virtual void Update()
    {
        // Both coroutines start anew every frame, so many of them run at the same time.
        StartCoroutine(Wait3secs());
        StartCoroutine(CheckBombTime());
    }

    public virtual IEnumerator Wait3secs()
    {
        if (!finished)
        {
            // Each frame's coroutine takes one frame's deltaTime off the timer 3.2 seconds later,
            // so the timer falls at about real-time rate after a 3.2 second lag.
            yield return new WaitForSeconds(3.2f);
            bombTime = bombTime - (Time.deltaTime);
        }
    }
    public virtual IEnumerator CheckBombTime()
    {
        if (bombTime <= 0 && !finished)
        {
            // Setting finished before the wait stops coroutines started in later frames from
            // repeating the explosion.
            finished = true;
            audio.clip = explosionSound;
            audio.Play();
            Instantiate(explosionPrefab, transform.position, transform.rotation);
            yield return new WaitForSeconds(2);

            Application.LoadLevel("bogey_bogey_easy");
        }
        else if (bombTime > 0)
        {
            finished = false;
        }
    }

    public virtual void OnTriggerEnter(Collider checkpointtrig)
    {
        resetBomb = true;
        bombTime = bombTime + 7;
        kills = kills + 27;
        killsnum.text = kills.ToString();
    }

    /// <summary>
    /// Unity runs this message as a coroutine because it returns IEnumerator, so only the Destroy
    /// call waits half a second.
    /// </summary>
    public virtual IEnumerator OnTriggerExit(Collider checkpointtrig)
    {
        resetBomb = false;
        PlayerPrefs.SetInt("kills", kills);
        PlayerPrefs.Save();
        yield return new WaitForSeconds(.5f);
        Destroy(gameObject);
    }

    public virtual void OnGUI()
    {
        if (resetBomb == true)
        {
            GUI.Label(new Rect(Screen.width / 2 - 76, 120, 200, 50), "You've disarmed the bombs!!");
        }
        if (finished == true)
        {
            GUI.Label(new Rect(Screen.width / 2 - 50, 100, 200, 50), "You ran out of time!");
        }
        else
        {
            // Rounds to three decimals: 42.12345 × 1000 rounds to 42123, which becomes 42.123.
            bombTimeGUI.text = (Mathf.Round(bombTime * 1000) / 1000).ToString();
        }
    }
}
