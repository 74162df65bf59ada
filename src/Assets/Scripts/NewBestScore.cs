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
		int i = PlayerPrefs.GetInt("NewBestScore");
		if (i == 1)
		{
			GetComponent<Text>().text = "Nouveau meilleur score!";
		}
		if (i != 1)
		{
			GetComponent<Text>().text = string.Empty;
		}
	}

	public virtual void Main()
	{
	}
}
