/*
 * Keeps a countdown from 100 on a static timer shared by all instances and shows it and a kill
 * count as GUI text. At zero it plays the explosion sound, spawns the prefab and reloads the
 * medium scene after two seconds. Entering any trigger adds seven seconds and 27 kills. Exiting
 * the trigger stores the kills in PlayerPrefs and then destroys this object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Bomb_Timer2 : MonoBehaviour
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
        // If no kills have been saved yet, GetInt returns 0.
        kills = PlayerPrefs.GetInt("kills");
    }

    public virtual void Update()
    {
        // A new copy of each coroutine starts every frame, so many copies overlap.
        StartCoroutine(Wait3secs());
        StartCoroutine(CheckBombTime());
    }

    public virtual IEnumerator Wait3secs()
    {
        if (!finished)
        {
            // Each copy subtracts a single frame's deltaTime after 3.2 seconds, so the timer
            // drains at roughly real-time speed once that delay has passed.
            yield return new WaitForSeconds(3.2f);
            bombTime = bombTime - (Time.deltaTime);
        }
    }
    public virtual IEnumerator CheckBombTime()
    {
        if (bombTime <= 0 && !finished)
        {
            // The flag is set before the two-second wait so the explosion is not retriggered by
            // coroutines started in later frames.
            finished = true;
            audio.clip = explosionSound;
            audio.Play();
            Instantiate(explosionPrefab, transform.position, transform.rotation);
            yield return new WaitForSeconds(2);

            Application.LoadLevel("bogey_bogey_medium");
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
    /// Returning IEnumerator makes Unity run this message as a coroutine, so only the destroy is
    /// delayed by half a second.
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
            GUI.Label(new Rect(Screen.width / 2 - 76, 120, 200, 50), "You've disarmed the bomb!!");
        }
        if (finished == true)
        {
            GUI.Label(new Rect(Screen.width / 2 - 50, 100, 200, 50), "You ran out of time!");
        }
        else
        {
            // Shows three decimals: 7.98765 × 1000 = 7987.65 rounds to 7988, which gives 7.988.
            bombTimeGUI.text = (Mathf.Round(bombTime * 1000) / 1000).ToString();
        }
    }
}
