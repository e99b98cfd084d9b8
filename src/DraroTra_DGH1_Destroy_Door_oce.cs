/*
 * Destroys the door two seconds after an object tagged fireball hits it; because OnCollisionEnter
 * returns IEnumerator, Unity runs it as a coroutine, which allows the wait.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class DraroTra_DGH1_Destroy_Door_oce : MonoBehaviour
{

	public virtual IEnumerator  OnCollisionEnter (Collision theCollision)   
    {
    	if( theCollision.gameObject.tag == "fireball" )
        {
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
        } 
    }
}
