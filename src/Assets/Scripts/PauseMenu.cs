/*
 * Toggles a pause overlay: pause_menu only flips show_canvas, and Update applies the flag every
 * frame, either showing the canvas and freezing scaled time or hiding it and resuming.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu : MonoBehaviour
{
	public GameObject canvas_pause;

	public bool show_canvas;

	public PauseMenu()
	{
	}

	public virtual void Update()
	{
		if (!show_canvas)
		{
			canvas_pause.SetActive(false);
			Time.timeScale = 1f;
		}
		if (show_canvas)
		{
			canvas_pause.SetActive(true);
			Time.timeScale = 0f;
		}
	}

	public virtual void pause_menu()
	{
		show_canvas = !show_canvas;
	}

	public virtual void Main()
	{
	}
}
