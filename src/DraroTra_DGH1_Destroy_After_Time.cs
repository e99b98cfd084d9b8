/*
 * Destroys its game object once the counted time reaches a lifetime fixed in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Destroy_After_Time : MonoBehaviour
{

	public float destroyAfterTime = 5;
    
	public float destroyAfterTimeRandomization;
    
	public float countToTime;
    	
	/// <summary>
	/// Random.value lies in 0 to 1, so with 5 and 2 the life is 5 to 7 seconds.
	/// </summary>
	public virtual void Awake() 
    { destroyAfterTime += UnityEngine.Random.value * destroyAfterTimeRandomization; }
    
	public virtual void Update() 
    {
    	countToTime+= Time.deltaTime;
        if (countToTime >= destroyAfterTime) Destroy(gameObject);
    }
}
