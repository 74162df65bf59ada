/*
 * Keeps its own Button disabled for one second after start, running Start as a coroutine, then
 * enables it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class OneSecondButton : MonoBehaviour
{
	public OneSecondButton()
	{
	}

	public virtual IEnumerator Start()
	{
		GetComponent<Button>().interactable = false;
		// This wait uses scaled time, so while Time.timeScale is 0 the button stays disabled.
		yield return new WaitForSeconds(1f);
		GetComponent<Button>().interactable = true;
	}

	public virtual void Main()
	{
	}
}
