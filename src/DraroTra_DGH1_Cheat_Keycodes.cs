/*
 * Polls debug keys each frame: holding Escape quits, and number keys 1 to 6 each load a fixed
 * scene by name.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Cheat_Keycodes : MonoBehaviour
{
    
    public virtual void Update() 
    {
    	 if (Input.GetKey(KeyCode.Escape))
        Application.Quit();
        
      // GetKeyDown is true only on the frame of the press, so one press loads once.
      if (Input.GetKeyDown("1"))
        Application.LoadLevel("start_screen2"); 
        
      if (Input.GetKeyDown("2"))
        Application.LoadLevel("rules2"); 
        
      if (Input.GetKeyDown("3"))
        Application.LoadLevel("credits3"); 
        
      if (Input.GetKeyDown("4"))
        Application.LoadLevel("level4"); 
        
      if (Input.GetKeyDown("5"))
        Application.LoadLevel("credits2"); 
        
      if (Input.GetKeyDown("6"))
        Application.LoadLevel("new_rec");
    }
}
