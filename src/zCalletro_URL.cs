/*
 * Opens a fixed web address when this object's collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class zCalletro_URL : MonoBehaviour
{
    public void OnMouseDown()
    {
        Application.OpenURL("http://www.member-one.example/");
    }
}
