/*
 * Zeroes every stored statistic and the HasPlayed flag, so the next play press shows the
 * explanation again.
 */
using System;
using UnityEngine;

[Serializable]
public class ResetStats : MonoBehaviour
{
	public ResetStats()
	{
	}

	public virtual void reset_stats()
	{
		PlayerPrefs.SetInt("LastScore", 0);
		PlayerPrefs.SetInt("NumberPlay", 0);
		PlayerPrefs.SetInt("BestScore", 0);
		PlayerPrefs.SetInt("HasPlayed", 0);
		PlayerPrefs.SetInt("NewBestScore", 0);
	}

	public virtual void Main()
	{
	}
}
