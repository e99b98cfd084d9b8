using UnityEngine;

[System.Serializable]
public class Dooropener : MonoBehaviour 
{
	//attributes
	public Transform target;
	public bool doorOpen = false;
	
	//functions
	
	//Records when the player has passed through the trigger
	public void OnTriggerEnter (Collider mytrigger) 
	{
		if (mytrigger.gameObject.tag == "Player") 
		{
			Debug.Log("Character Went Through");
			// Never reset, so the door stays open.
			doorOpen = true;
		}
	}
	//If variable equals true executes a series of commands
	public void Update () 
	{
		if (doorOpen) 
		{
			//Moves gameobject
			target.position = new Vector3(0.00001f, target.position.y, target.position.z);
		}	
		
	}	
}
