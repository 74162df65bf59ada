/*
 * Writes one stored integer into a UI text when the component starts, after a label set in the
 * inspector.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LoadPlayerPrefs : MonoBehaviour
{
	public Text text_score;

	public string text_before;

	public string player_prefs;

	public LoadPlayerPrefs()
	{
		text_before = "Enter before text here";
		player_prefs = "Enter player prefs name here";
	}

	public virtual void Start()
	{
		int value = PlayerPrefs.GetInt(player_prefs);
		// GetInt reads a missing key as 0, so with text_before "Best" and nothing stored the text
		// becomes "Best: 0".
		text_score.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text_before, ": "), value);
	}

	public virtual void Main()
	{
	}
}
