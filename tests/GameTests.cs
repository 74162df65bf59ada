/*
 * Drives the player's own scenes through Program.Build. The helpers open a scene, click buttons by
 * name and then check texts or the active scene. PlayerPrefs are kept in a file across tests, so
 * each test sets the keys it depends on first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, as the stand-in's state is static; the player's own scenes, a hundredth of a second a frame.
public class GameTests
{
	/// <summary>
	/// Valid only while GameScreen is loaded, because Find looks only at active objects.
	/// </summary>
	static PlayGame Game => GameObject.Find("Jeu").GetComponent<PlayGame>();

	static void Open(string scene)
	{
		SceneManager.build = Program.Build;
		SceneManager.LoadScene(scene, LoadSceneMode.Single);
		// LoadScene only records the request, and the scene is built in this frame.
		Frames(1);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Step(0.01f);
		}
	}

	static void Click(string name)
	{
		GameObject.Find(name).GetComponent<Button>().Click();
		// The frame lets a requested scene load and lets the scripts update.
		Frames(1);
	}

	static void Shows(string name, string text) => Assert.Equal(text, GameObject.Find(name).GetComponent<Text>().text);

	static void On(string scene) => Assert.Equal(scene, SceneManager.activeSceneName);

	[Fact]
	public void FirstPlayExplainsTheGameThenPlaysDirectly()
	{
		PlayerPrefs.SetInt("HasPlayed", 0);
		Open("Menu");
		Click("Jouer");
		Click("Compris");
		On("Menu");
		// 100 frames make one second of scaled time.
		Frames(100);
		Click("Compris");
		On("GameScreen");
		Open("Menu");
		Click("Jouer");
		On("GameScreen");
	}

	[Fact]
	public void RightColourScoresAndWrongColourShowsTheBestScore()
	{
		PlayerPrefs.SetInt("BestScore", 0);
		Open("GameScreen");
		Frames(100);
		// Ids start at 1, so this is the button whose id equals id_color.
		Click(Program.colors[Game.id_color - 1]);
		Shows("Score", "1");
		Assert.True(Game.slider_counter.value > 0.99f);
		// For ids 1 to 3 this picks a different button. Id 1 gives index 1 (Jaune, id 2), and id 3
		// gives index 0.
		Click(Program.colors[Game.id_color % 3]);
		Shows("Score", "Score: 1");
		Shows("Meilleur score", "Meilleur score: 1");
		Shows("Nouveau meilleur score", "Nouveau meilleur score!");
		Frames(101);
		Click("Rejouer");
		Click(Program.colors[Game.id_color % 3]);
		Shows("Score", "Score: 0");
		Shows("Meilleur score", "Meilleur score: 1");
		Shows("Nouveau meilleur score", "");
	}

	[Fact]
	public void TheClockEndsTheGameAndStandsStillWhilePaused()
	{
		Open("GameScreen");
		// 310 frames make 3.1 seconds of scaled time.
		Frames(310);
		On("GameOver");
		Open("GameScreen");
		Click("Pause");
		float left = Game.slider_counter.value;
		Frames(500);
		Assert.Equal(left, Game.slider_counter.value);
		Click("Menu");
		On("Menu");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ColoursUnlockAtFiftyHundredAndHundredFifty()
	{
		Open("GameScreen");
		foreach ((int score, string colour) in new[] { (49, "Vert"), (99, "Violet"), (149, "Orange") })
		{
			// Each score is one below a threshold, so the correct click reaches the threshold.
			Game.score = score;
			Assert.Null(GameObject.Find(colour));
			Click(Program.colors[Game.id_color - 1]);
			Assert.NotNull(GameObject.Find(colour));
		}
	}

	[Fact]
	public void PlaysAreCountedOnceHasPlayedIsSetAndTheStatsReset()
	{
		PlayerPrefs.SetInt("HasPlayed", 1);
		PlayerPrefs.SetInt("NumberPlay", 4);
		Open("Menu");
		Click("Jouer");
		Open("Stats");
		Shows("Parties", "Parties: 5");
		Click("Remettre à zéro");
		Shows("Parties", "Parties: 0");
		Shows("Meilleur score", "Meilleur score: 0");
		Shows("Dernier score", "Dernier score: 0");
		Open("GameOver");
		// Slightly more than one second passes before the click.
		Frames(101);
		Click("Rejouer");
		Open("Stats");
		Shows("Parties", "Parties: 0");
	}
}
