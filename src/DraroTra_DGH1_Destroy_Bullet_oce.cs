/*
 * Destroys its game object on its first collision with anything.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Destroy_Bullet_oce : MonoBehaviour
{
    
    public virtual void OnCollisionEnter()   
    {
    	Destroy(gameObject);
    }
}
