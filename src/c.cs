/*
 * On start, counts down on the assigned GUIText, showing 3, 2, 1 and Go! one second apart after a
 * one-second delay, then clears it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class c : MonoBehaviour
{
	public GUIText Text;

	private bool starttime;

	public virtual void Start()
	{
		this.starttime = true;
		if (this.starttime)
		{
			base.StartCoroutine("CountDown");
		}
	}

	public virtual IEnumerator CountDown()
	{
		yield return new WaitForSeconds(1f);
		// Text must be assigned by the end of the first second, when this first write happens.
		this.Text.text = "3";
		yield return new WaitForSeconds(1f);
		this.Text.text = "2";
		yield return new WaitForSeconds(1f);
		this.Text.text = "1";
		yield return new WaitForSeconds(1f);
		this.Text.text = "Go!";
		yield return new WaitForSeconds(1f);
		this.Text.text = "";
	}

	public virtual void Main()
	{
	}
}
