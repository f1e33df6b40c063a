/*
 * These tests drive the game through the stub Engine. Load builds a scene, Run plays 0.02 s
 * frames, and Press sends a word to every active object. They then check the scene, texts,
 * positions and captured console output. Engine, Time and the service singletons are static and
 * shared, so each test loads its own scene and restores what it changes.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	System.IO.StringWriter output = new();

	public GameTests()
	{
		// Console output is captured per test so that advert, URL and purchase lines can be
		// compared exactly.
		System.Console.SetOut(output);
		// One test ends with timeScale at 0. Without this reset, every later frame would get a
		// deltaTime of 0.
		Time.timeScale = 1;
	}

	static GameControll Play(float seconds)
	{
		Engine.Load(2);
		Engine.Run(seconds);
		return GameControll.Instance;
	}

	static void Press(string word, float seconds)
	{
		Scenes.Press(word);
		Engine.Run(seconds);
	}

	[Fact]
	public void ScenesFollowEachOther()
	{
		Engine.Load(0);
		// Two seconds are 100 frames, yet the scene is still 0. LoadLevel and LoadScene only set
		// Engine.Next, and the new scene is built at the start of the following frame.
		Engine.Run(2);
		Assert.Equal(0, Engine.Scene);
		Engine.Run(0.1f);
		Assert.Equal(1, Engine.Scene);
		Press("Play", 1);
		Assert.Equal(2, Engine.Scene);
		Press("Restart", 0.1f);
		Assert.Equal("0", GameControll.Instance.time.text);
		Press("Back", 0.1f);
		Assert.Equal(1, Engine.Scene);
		Assert.Equal("an advert would show here\nan advert would show here\n", output.ToString());
	}

	[Fact]
	public void MenuButtons()
	{
		Engine.Load(1);
		// Exit sets Engine.Quit but does not stop these calls, so all four words are sent.
		foreach (var word in new[] { "Rate", "GetPro", "Noads", "Exit" })
			Scenes.Press(word);
		Assert.Equal("market://details?id=com.example.fishgame\nmarket://details?id=com.example.fishgamepro\npurchase of noads not paid\n", output.ToString());
		Assert.NotNull(GameObject.Find("PurchBtn"));
		Assert.True(Engine.Quit);
		// The flag is shared by all tests, so it is set only for the one frame in which the menu
		// starts and is then cleared.
		ManagerGoogle.Instance.IsAdvertsDisabled = true;
		Engine.Load(1);
		Engine.Run(0.02f);
		ManagerGoogle.Instance.IsAdvertsDisabled = false;
		Assert.Null(GameObject.Find("PurchBtn"));
	}

	[Fact]
	public void ClockCountsAndPauses()
	{
		var game = Play(3);
		Assert.Equal("3", game.time.text);
		Press("Pause", 2);
		Assert.True(game.pausewindow.activeSelf);
		Press("Pause", 1);
		Assert.False(game.pausewindow.activeSelf);
		Assert.Equal("4", game.time.text);
	}

	[Fact]
	public void SwimAndTapMoveThePlayer()
	{
		var player = Play(0.02f).mcPlayer.transform;
		Press("PressUP", 0.5f);
		Press("ResetSpeed", 0.5f);
		Assert.Equal(1, player.position.y, 3);
		Press("OnMouseDown", 0.5f);
		Assert.Equal(2.5, player.position.y, 3);
	}

	[Fact]
	public void EatingAddsTenSecondsAndScrollingBringsFishBack()
	{
		var background = Play(0.02f).mcPlayer.bgController;
		var first = background.activeBg[0];
		Press("PressUP", 0.6f);
		Assert.False(first.fishes[0].activeSelf);
		Assert.Equal(10.62f, GameControll.Instance.timecount, 3);
		var popup = GameObject.FindObjectOfType<CountObj>();
		Assert.True(popup.textCount.localScale.x > 0.5f);
		Press("ResetSpeed", 0.5f);
		Assert.DoesNotContain(popup.gameObject, Engine.Objects);
		// Thirty seconds are 1500 frames, long enough for segments to scroll past and be reused.
		Engine.Run(30);
		Assert.Equal(3, background.activeBg.Count);
		Assert.True(first.fishes[0].activeSelf && !first.gameObject.activeSelf);
		Assert.Equal(background.activeBg[0].endPoint.position.x, background.activeBg[1].transform.position.x, 3);
		Engine.Run(300);
		Assert.Equal(3, background.multiply);
	}

	[Fact]
	public void RockEndsTheGameWithTheScore()
	{
		var game = Play(0.02f);
		Press("PressDown", 2);
		Press("ResetSpeed", 3);
		Assert.False(game.mcPlayer.gameObject.activeSelf);
		Engine.Run(1.3f);
		Assert.False(game.Gameover.activeSelf);
		Engine.Run(0.3f);
		Assert.True(game.Gameover.activeSelf);
		Assert.Equal("Score: 6", game.counttxtGO.text);
		Assert.Equal(0, Time.timeScale);
	}
}
