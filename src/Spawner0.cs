/*
 * Counts trackTime down each frame and, at zero, spawns zombiePrefab up to randomDist away on X
 * and Z, then restarts from waitTime. Since trackTime starts at 0, the first spawn happens on the
 * first frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Spawner0 : MonoBehaviour
{
	public float waitTime;
	public float trackTime;
	public GameObject zombiePrefab;
	public float randomDist;

	public Spawner0()
	{
		waitTime = 0.1f;
		randomDist = 0.5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		trackTime = trackTime - Time.deltaTime;
		if (trackTime <= 0)
		{
			var offsetX = UnityEngine.Random.Range(-randomDist, randomDist);
			var offsetZ = UnityEngine.Random.Range(-randomDist, randomDist);
			Instantiate(zombiePrefab, transform.position + new Vector3(offsetX, 0f, offsetZ), transform.rotation);
			trackTime = waitTime;
		}
	}

	public virtual void Main()
	{
	}
}
