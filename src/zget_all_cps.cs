/*
 * Shows a warning while something is inside this trigger: entering clears winState, leaving sets
 * it again, and OnGUI draws the text only while it is false.
 */
using System;
using UnityEngine;

[Serializable]
public class zget_all_cps : MonoBehaviour
{
    public bool winState;

    public zget_all_cps()
    {
        this.winState = true;
    }

    public void OnTriggerEnter()
    {
        this.winState = false;
    }

    public void OnTriggerExit()
    {
        this.winState = true;
    }

    public void OnGUI()
    {
        if(!this.winState)
        {
            // On a 1920-wide screen the label's left edge sits at 910.
            GUI.Label(new Rect(Screen.width / 2 - 50, 230, 200, 50), "Diffuse ALL Rainbow Bombs!!");
        }
        else
        {
            GUI.Label(new Rect(Screen.width / 2 - 50, 230, 200, 50), string.Empty);
        }
    }
}
