/*
 * Keeps this object alive across scene loads, but destroys it once the loaded scene is named death
 * or endgame.
 */
using System;
using UnityEngine;

[Serializable]
public class dont_destroy_on_load : MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The two checks run one after the other each frame, so in either named scene one of them
		// destroys the object.
		if (Application.loadedLevelName == "death")
			UnityEngine.Object.Destroy(transform.gameObject);
		else
			UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);

		if (Application.loadedLevelName == "endgame")
			UnityEngine.Object.Destroy(transform.gameObject);
		else
			UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Main()
	{
	}
}
