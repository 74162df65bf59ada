/*
 * Counts plays in PlayerPrefs: add_play increments the NumberPlay key, but only once HasPlayed has
 * been set to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class AddPlay : MonoBehaviour
{
	public AddPlay()
	{
	}

	public virtual void add_play()
	{
		int has_played = PlayerPrefs.GetInt("HasPlayed");
		if (has_played == 1)
		{
			int number_play = PlayerPrefs.GetInt("NumberPlay");
			number_play++;
			PlayerPrefs.SetInt("NumberPlay", number_play);
		}
	}

	public virtual void Main()
	{
	}
}
