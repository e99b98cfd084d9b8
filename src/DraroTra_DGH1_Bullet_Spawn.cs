/*
 * Fires a bullet when the fire button is pressed and the linked ammo count is above zero; Update
 * refreshes the regen flag each frame before LateUpdate reads it in the same frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Bullet_Spawn : MonoBehaviour
{
    public bool regen = true;
    public DraroTra_DGH1_Max_Ammo ammo;
    public Transform bullitPrefab;
    public string fireball;
    public string fire;
    public AudioClip shootsound;
    public virtual void Update() 
    {
    	if(ammo.curAmmo <= 0 ) regen = false;
        else regen = true;
    }
    
    
    
    public virtual void LateUpdate() 
    {
        if (regen &&  Input.GetButtonDown(fire) )
        {
            audio.clip = shootsound;
            audio.Play();
            var bullet = (Transform)Instantiate(
    		bullitPrefab, GameObject.Find(fireball).transform.position, Quaternion.identity);
            // The spawn point is the object named by fireball, but the push follows this object's
            // forward axis.
            bullet.rigidbody.AddForce(transform.forward*9000);
        }
    }
}
