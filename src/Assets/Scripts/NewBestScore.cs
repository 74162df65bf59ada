/*
 * On start, fills its own Text with a new-best-score message when the NewBestScore flag is 1, and
 * empties it otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class NewBestScore : MonoBehaviour
{
	public NewBestScore()
	{
	}

	public virtual void Start()
	{
		int new_best_score = PlayerPrefs.GetInt("NewBestScore");
		if (new_best_score == 1)
		{
			GetComponent<Text>().text = "Nouveau meilleur score!";
		}
		if (new_best_score != 1)
		{
			GetComponent<Text>().text = string.Empty;
		}
	}

	public virtual void Main()
	{
	}
}
