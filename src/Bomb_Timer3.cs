/*
 * Counts down a static timer that starts at 100 and is shared by every instance, showing it and a
 * kill total as GUI text. When the timer reaches zero it plays an explosion sound, spawns the
 * prefab and loads the hard scene two seconds later. Each trigger entry adds seven seconds and 27
 * kills. On exit the kills are saved to PlayerPrefs and this object is destroyed.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Bomb_Timer3 : MonoBehaviour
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
        // Starts from 0 when no "kills" value has been stored.
        kills = PlayerPrefs.GetInt("kills");
    }

    public virtual void Update()
    {
        // Every frame starts another copy of each coroutine, so they pile up and run concurrently.
        StartCoroutine(Wait3secs());
        StartCoroutine(CheckBombTime());
    }

    public virtual IEnumerator Wait3secs()
    {
        if (!finished)
        {
            // Each copy removes one frame's deltaTime 3.2 seconds after it started, so the
            // countdown runs at about real time but 3.2 seconds late.
            yield return new WaitForSeconds(3.2f);
            bombTime = bombTime - (Time.deltaTime);
        }
    }
    public virtual IEnumerator CheckBombTime()
    {
        if (bombTime <= 0 && !finished)
        {
            // Because finished is set before the wait, the explosion happens only once while the
            // scene is loading.
            finished = true;
            audio.clip = explosionSound;
            audio.Play();
            Instantiate(explosionPrefab, transform.position, transform.rotation);
            yield return new WaitForSeconds(2);

            Application.LoadLevel("bogey_bogey_hard");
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
    /// Unity treats this IEnumerator message as a coroutine, so the half-second wait holds back
    /// only the Destroy call.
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
            // Keeps three decimal places: 0.4567 × 1000 = 456.7 rounds to 457, which gives 0.457.
            bombTimeGUI.text = (Mathf.Round(bombTime * 1000) / 1000).ToString();
        }
    }
}
