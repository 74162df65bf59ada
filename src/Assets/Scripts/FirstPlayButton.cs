/*
 * Routes the play button: the first press, while HasPlayed is 0, shows explain_game and sets
 * HasPlayed to 1, and later presses load GameScreen.
 */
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
		int has_played = PlayerPrefs.GetInt("HasPlayed");
		if (has_played == 0)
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
