/*
 * Runs a color-matching round in which a word is shown in a randomly chosen color, and the player
 * must press the button whose id matches that color rather than the word. Start hides the three
 * extra buttons, draws the first word and color, and starts counter, which counts centieme down
 * and mirrors it on the slider. A correct press raises score, unlocks buttons at 50, 100 and 150,
 * redraws word and color and refills the timer. A wrong press or an empty timer calls lose_game,
 * which saves the scores and loads scene_name.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class PlayGame : MonoBehaviour
{
	public Text text_color;

	public Text text_score;

	/// <summary>
	/// Correct presses this round; it also sets how many colors and words the generators can draw.
	/// </summary>
	public int score;

	/// <summary>
	/// Id of the color now on screen, 1 to 6, compared with the pressed button's id.
	/// </summary>
	public int id_color;

	public GameObject btn_green;

	public GameObject btn_purple;

	public GameObject btn_orange;

	/// <summary>
	/// Timer ticks left; each counter pass removes one.
	/// </summary>
	public float centieme;

	/// <summary>
	/// Full timer length in ticks and the denominator of the slider fraction.
	/// </summary>
	public float centieme_default;

	public Slider slider_counter;

	public string scene_name;

	public PlayGame()
	{
		id_color = 1;
		scene_name = "Enter scene name here";
	}

	/// <summary>
	/// Converts a 0–255 channel to Unity's 0–1 range, e.g. 51 becomes 0.2.
	/// </summary>
	public virtual float adjust_color(float color_code)
	{
		color_code /= 255;
		return color_code;
	}

	public virtual Color generate_color()
	{
		// Integer Random.Range excludes its upper bound, so below 50 num is 1–3, and each 50-point
		// step adds one more color, up to 6.
		int num = default(int);
		if (score < 50)
		{
			num = UnityEngine.Random.Range(1, 4);
		}
		if (score >= 50 && score < 100)
		{
			num = UnityEngine.Random.Range(1, 5);
		}
		if (score >= 100 && score < 150)
		{
			num = UnityEngine.Random.Range(1, 6);
		}
		if (score >= 150)
		{
			num = UnityEngine.Random.Range(1, 7);
		}
		Color color = default(Color);
		if (num == 1)
		{
			color.r = adjust_color(254f);
			color.g = adjust_color(83f);
			color.b = adjust_color(92f);
			color.a = 1f;
			id_color = 1;
		}
		if (num == 2)
		{
			color.r = adjust_color(255f);
			color.g = adjust_color(208f);
			color.b = adjust_color(90f);
			color.a = 1f;
			id_color = 2;
		}
		if (num == 3)
		{
			color.r = adjust_color(51f);
			color.g = adjust_color(171f);
			color.b = adjust_color(224f);
			color.a = 1f;
			id_color = 3;
		}
		if (num == 4)
		{
			color.r = adjust_color(38f);
			color.g = adjust_color(166f);
			color.b = adjust_color(91f);
			color.a = 1f;
			id_color = 4;
		}
		if (num == 5)
		{
			color.r = adjust_color(145f);
			color.g = adjust_color(61f);
			color.b = adjust_color(136f);
			color.a = 1f;
			id_color = 5;
		}
		if (num == 6)
		{
			color.r = adjust_color(232f);
			color.g = adjust_color(126f);
			color.b = adjust_color(4f);
			color.a = 1f;
			id_color = 6;
		}
		// Any num outside 1–6 falls back to color 1.
		if (num < 1 || num > 6)
		{
			color.r = adjust_color(254f);
			color.g = adjust_color(83f);
			color.b = adjust_color(92f);
			color.a = 1f;
			id_color = 1;
		}
		return color;
	}

	public virtual string generate_text()
	{
		// The word pool grows like the color pool, but from 200 it reaches 9, adding three words
		// with no color of their own.
		int num = default(int);
		if (score < 50)
		{
			num = UnityEngine.Random.Range(1, 4);
		}
		if (score >= 50 && score < 100)
		{
			num = UnityEngine.Random.Range(1, 5);
		}
		if (score >= 100 && score < 150)
		{
			num = UnityEngine.Random.Range(1, 6);
		}
		if (score >= 150 && score < 200)
		{
			num = UnityEngine.Random.Range(1, 7);
		}
		if (score >= 200)
		{
			num = UnityEngine.Random.Range(1, 10);
		}
		string text = default(string);
		if (num == 1)
		{
			text = "Rouge";
		}
		if (num == 2)
		{
			text = "Jaune";
		}
		if (num == 3)
		{
			text = "Bleu";
		}
		if (num == 4)
		{
			text = "Vert";
		}
		if (num == 5)
		{
			text = "Violet";
		}
		if (num == 6)
		{
			text = "Orange";
		}
		if (num == 7)
		{
			text = "Marron";
		}
		if (num == 8)
		{
			text = "Beige";
		}
		if (num == 9)
		{
			text = "Gris";
		}
		return text;
	}

	public virtual void lose_game()
	{
		// The last score is always saved; BestScore and the NewBestScore flag change only on a
		// strictly higher score, so tying the best does not count.
		PlayerPrefs.SetInt("LastScore", score);
		int best_score = PlayerPrefs.GetInt("BestScore");
		if (score > best_score)
		{
			PlayerPrefs.SetInt("BestScore", score);
			PlayerPrefs.SetInt("NewBestScore", 1);
		}
		SceneManager.LoadScene(scene_name, LoadSceneMode.Single);
	}

	public virtual IEnumerator counter()
	{
		// Each pass sets the slider to the fraction left, e.g. 30 of 100 ticks gives 0.3, then
		// waits at least 0.01 s.
		centieme -= 1f;
		float pourcent = centieme / centieme_default;
		slider_counter.value = pourcent;
		if (centieme == 0f)
		{
			lose_game();
		}
		yield return new WaitForSeconds(0.01f);
		// Restarting itself keeps the timer ticking until the scene changes or the coroutine is
		// stopped.
		StartCoroutine("counter");
	}

	public virtual void check_color(int id_button)
	{
		if (id_button == id_color)
		{
			// Score rises before the unlock checks and the redraw, so at 50 btn_green appears on
			// the same press that lets generate_color pick a fourth color.
			score++;
			text_score.text = RuntimeServices.op_Addition(string.Empty, score);
			if (score >= 50)
			{
				btn_green.SetActive(true);
			}
			if (score >= 100)
			{
				btn_purple.SetActive(true);
			}
			if (score >= 150)
			{
				btn_orange.SetActive(true);
			}
			text_color.text = generate_text();
			text_color.color = generate_color();
			// Stopping and refilling the timer gives each correct answer the full time again.
			StopCoroutine("counter");
			centieme = centieme_default;
			StartCoroutine(counter());
		}
		else
		{
			lose_game();
		}
	}

	public virtual void Start()
	{
		// Clears any flag left by an earlier round, so the result screen only reports a best score
		// set in this one.
		PlayerPrefs.SetInt("NewBestScore", 0);
		btn_green.SetActive(false);
		btn_purple.SetActive(false);
		btn_orange.SetActive(false);
		text_color.text = generate_text();
		text_color.color = generate_color();
		StartCoroutine(counter());
	}

	public virtual void Main()
	{
	}
}
