/*
 * Tracks an ammo count that is shown in a GUIText. Each press of the configured fire button spends
 * one round, and a coroutine started in Start adds one round every regenRate seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DraroTra_DGH1_Max_Ammo : MonoBehaviour
{
	public int curAmmo;
	public int maxAmmo;
	public GUIText ammotext;
	public string fire;
	public float regenRate;
	public float startrate;

	public DraroTra_DGH1_Max_Ammo()
	{
		curAmmo = 100;
		maxAmmo = 100;
	}

	public virtual void Start()
	{
		StartCoroutine(ammoRegen());
		startrate = regenRate;
	}

	public virtual void Update()
	{
		ammotext.text = "Ammo " + curAmmo + " / " + maxAmmo;
		// While ammo is empty, the interval becomes 2 s. Otherwise the inspector value saved in
		// startrate is restored.
		if (curAmmo == 0)
			regenRate = 2;
		else
			regenRate = startrate;

		if (curAmmo < 0)
			curAmmo = 0;

		if (curAmmo > maxAmmo)
			curAmmo = maxAmmo;

		// The decrement runs after the clamps, so firing at 0 leaves -1 until the next frame
		// clamps it back to 0.
		if (Input.GetButtonDown(fire))
			curAmmo -= 1;
	}

	public virtual IEnumerator ammoRegen()
	{
		while (true)
		{
			yield return new WaitForSeconds(regenRate);
			if (curAmmo < maxAmmo)
				curAmmo += 1;
		}
	}

	public virtual void Main()
	{
	}
}
