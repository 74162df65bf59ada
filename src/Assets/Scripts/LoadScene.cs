/*
 * Replaces the current scene with a named one, setting Time.timeScale back to 1 first because a
 * paused time scale outlives the scene change.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class LoadScene : MonoBehaviour
{
	public LoadScene()
	{
	}

	public virtual void load_scene(string scene_name)
	{
		Time.timeScale = 1f;
		SceneManager.LoadScene(scene_name, LoadSceneMode.Single);
	}

	public virtual void Main()
	{
	}
}
