// A short terminal player doing the Unity player's part: it builds each scene in code as the editor would have
// laid it out, runs the frames, draws the texts and clicks a numbered button for each digit key.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the game in a terminal. Main sets Build as the scene hook, asks for the Menu scene, then
/// loops: it steps the engine by the real time since the last frame, redraws only when the screen
/// text changes, and turns digit keys into clicks. A scene change asked through
/// SceneManager.LoadScene takes effect at the next Engine.Step, which clears GameObject.all and
/// calls Build for that scene. Draw and the key loop share the numbered list, so a digit always
/// means a button on the screen that was drawn last.
/// </summary>
public class Program
{
	/// <summary>
	/// Button i is given id i + 1, so this order fixes each colour's id, and the tests pick a
	/// button with colors[id - 1].
	/// </summary>
	public static string[] colors = { "Rouge", "Jaune", "Bleu", "Vert", "Violet", "Orange" };

	// The buttons that the last drawn screen numbered, from 1.
	static List<Button> numbered = new();

	public static void Main()
	{
		// Must be set before the first Step, because Step calls it to build the scene that was
		// asked for.
		SceneManager.build = Build;
		SceneManager.LoadScene("Menu", LoadSceneMode.Single);
		Stopwatch clock = Stopwatch.StartNew();
		string shown = null;
		while (true)
		{
			Engine.Step((float)clock.Elapsed.TotalSeconds);
			clock.Restart();
			string screen = Draw();
			if (screen != shown)
			{
				// ANSI escapes that move the cursor home and clear the screen, so each frame
				// overwrites the last one.
				Console.Write("\x1b[H\x1b[J" + screen);
				shown = screen;
			}
			while (Console.KeyAvailable)
			{
				char key = Console.ReadKey(true).KeyChar;
				if (key == 'q')
				{
					return;
				}
				// Key '1' maps to index 0. With three numbered buttons, '4' gives 3, which is not
				// below the count, so the key is ignored.
				if (key >= '1' && key - '1' < numbered.Count)
				{
					numbered[key - '1'].Click();
				}
			}
			Thread.Sleep(10);
		}
	}

	static string Draw()
	{
		string screen = SceneManager.activeSceneName + "\n\n";
		// Numbering is rebuilt on every draw, so it follows the current order of active,
		// interactable buttons.
		numbered.Clear();
		foreach (GameObject gameObject in GameObject.all.Where(o => o.activeSelf))
		{
			Text text = gameObject.GetComponent<Text>();
			Slider slider = gameObject.GetComponent<Slider>();
			Button button = gameObject.GetComponent<Button>();
			if (text != null)
			{
				Color c = text.color;
				// A colour with zero alpha uses the terminal's default colour. Otherwise the 0 to
				// 1 channels become a 24-bit foreground colour, for example r = 1 gives 255. The
				// colour is reset after each line.
				screen += (c.a > 0 ? $"\x1b[38;2;{c.r * 255:0};{c.g * 255:0};{c.b * 255:0}m" : "") + text.text + "\x1b[0m\n";
			}
			if (slider != null)
			{
				// A value of 0.5 gives 15 '#' padded to 30, so the bar keeps its width.
				screen += "[" + new string('#', (int)(slider.value * 30)).PadRight(30) + "]\n";
			}
			if (button != null)
			{
				if (button.interactable)
				{
					numbered.Add(button);
				}
				// A button that is not interactable gets no number and is indented four spaces to
				// line up with the numbered ones.
				screen += (button.interactable ? "[" + numbered.Count + "] " : "    ") + gameObject.name + "\n";
			}
		}
		return screen;
	}

	public static void Build(string scene)
	{
		if (scene == "Menu")
		{
			FirstPlayButton first = Add<FirstPlayButton>("Jouer");
			AddPlay addPlay = first.gameObject.AddComponent<AddPlay>();
			// first_play runs before add_play on each click.
			first.gameObject.AddComponent<Button>().onClick = () =>
			{
				first.first_play();
				addPlay.add_play();
			};
			first.explain_game = SceneButton("Compris", "GameScreen");
			first.explain_game.SetActive(false);
			first.explain_game.AddComponent<Text>().text = "Appuie sur la couleur de l'encre, pas sur celle que le mot nomme.";
			first.explain_game.AddComponent<OneSecondButton>();
			SceneButton("Statistiques", "Stats");
		}
		if (scene == "GameScreen")
		{
			PlayGame game = Add<PlayGame>("Jeu");
			game.text_score = Add<Text>("Score");
			game.text_score.text = "0";
			game.text_color = Add<Text>("Mot");
			game.slider_counter = Add<Slider>("Temps");
			game.scene_name = "GameOver";
			game.centieme = game.centieme_default = 300f;
			for (int i = 0; i < colors.Length; i++)
			{
				// A fresh copy on each pass gives every lambda its own id, from 1 to 6.
				int id_button = i + 1;
				Add<Button>(colors[i]).onClick = () => game.check_color(id_button);
			}
			// This works because Add appends to GameObject.all, so the last three objects are the
			// last three colour buttons: Vert, Violet and Orange.
			game.btn_green = GameObject.all[^3];
			game.btn_purple = GameObject.all[^2];
			game.btn_orange = GameObject.all[^1];
			PauseMenu pause = Add<PauseMenu>("Pause");
			pause.gameObject.AddComponent<Button>().onClick = pause.pause_menu;
			pause.canvas_pause = SceneButton("Menu", "Menu");
		}
		if (scene == "GameOver")
		{
			Stat("Score", "LastScore");
			Stat("Meilleur score", "BestScore");
			Add<Text>("Nouveau meilleur score").gameObject.AddComponent<NewBestScore>();
			// The lookup runs at click time, so the AddPlay component added on the next line is
			// already present.
			GameObject again = SceneButton("Rejouer", "GameScreen", o => o.GetComponent<AddPlay>().add_play());
			again.AddComponent<AddPlay>();
			again.AddComponent<OneSecondButton>();
			SceneButton("Menu", "Menu");
		}
		if (scene == "Stats")
		{
			Stat("Parties", "NumberPlay");
			Stat("Meilleur score", "BestScore");
			Stat("Dernier score", "LastScore");
			// The button reloads Stats itself, so the reset values are read again.
			SceneButton("Remettre à zéro", "Stats", o => o.GetComponent<ResetStats>().reset_stats()).AddComponent<ResetStats>();
			SceneButton("Menu", "Menu");
		}
	}

	/// <summary>
	/// Every object made this way starts active.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name, true).AddComponent<T>();

	// A button that calls first, where one is given, with its own object, then loads the scene.
	static GameObject SceneButton(string name, string scene, Action<GameObject> first = null)
	{
		LoadScene load = Add<LoadScene>(name);
		load.gameObject.AddComponent<Button>().onClick = () =>
		{
			first?.Invoke(load.gameObject);
			load.load_scene(scene);
		};
		return load.gameObject;
	}

	static void Stat(string text_before, string player_prefs)
	{
		// The label names the object and is also its text_before, so tests can find it by that
		// label.
		LoadPlayerPrefs stat = Add<LoadPlayerPrefs>(text_before);
		stat.text_score = stat.gameObject.AddComponent<Text>();
		stat.text_before = text_before;
		stat.player_prefs = player_prefs;
	}
}
