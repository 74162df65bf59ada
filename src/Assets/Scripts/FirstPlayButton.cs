using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class FirstPlayButton : MonoBehaviour
{
	public GameObject explain_game;

	public FirstPlayButton()
	{
	}

	public virtual void first_play()
	{
		int i = PlayerPrefs.GetInt("HasPlayed");
		if (i == 0)
		{
			explain_game.SetActive(true);
			PlayerPrefs.SetInt("HasPlayed", 1);
		}
		else
		{
			SceneManager.LoadScene("GameScreen", LoadSceneMode.Single);
		}
	}

	public virtual void Main()
	{
	}
}
