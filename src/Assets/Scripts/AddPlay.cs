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
		int i = PlayerPrefs.GetInt("HasPlayed");
		if (i == 1)
		{
			int i2 = PlayerPrefs.GetInt("NumberPlay");
			i2++;
			PlayerPrefs.SetInt("NumberPlay", i2);
		}
	}

	public virtual void Main()
	{
	}
}
