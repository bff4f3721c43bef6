/*
 * Drives the game through Program.Step as a player would and checks the screen text it returns;
 * the constructor zeroes the stored high score and restarts at the menu before each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	public GameTests() {
		PlayerPrefs.SetInt("HS", 0);
		Program.Start();
	}

	/// <summary>
	/// Only the screen after the last line is returned.
	/// </summary>
	static string Play(params string[] lines) => lines.Select(Program.Step).ToArray()[^1];
	static GameObject Ball => Engine.Objects.Find(o => o.name == "Bola");

	[Fact]
	public void GamesButtonsOpenTheirOwnPages() {
		// Four distinct screens show that each tap leads somewhere different.
		Assert.Equal(4, new[] { "tap Games", "tap BigMario", "tap FlappyWeed", "tap ShotSoccer" }.Select(Program.Step).Distinct().Count());
	}

	[Fact]
	public void Play2HoldsTheTimeUntilTapped() {
		Assert.StartsWith("Level1 timeScale=0 ", Play("tap Play", "wait 2"));
		Assert.Null(Ball);
		Assert.Contains("timeScale=1 ", Play("tap Play2"));
	}

	[Fact]
	public void TappedBallScoresAndMissedBallEndsTheGame() {
		Play("tap Play", "tap Play2", "wait 1.1");
		var sound = Ball.GetComponent<AudioSource>();
		Assert.EndsWith("Puntaje=0@1", Play("tap Bola", "tap Bola"));
		Assert.Equal(1, sound.playCount);
		Assert.EndsWith("Puntaje=1@0.75", Play("wait 0.5"));
		Assert.Contains("timeScale=0 ", Play("wait 4"));
		Assert.Matches("^Menu timeScale=1 .* HighScore=1@1$", Play("tap Menu"));
	}

	[Fact]
	public void BallTakesItsBandAndFallsUnscored() {
		Play("tap Play", "tap Play2");
		Puntaje.Score = 15;
		Play("wait 1.1");
		Assert.Equal(-9, Ball.GetComponent<Rigidbody2D>().velocity.x, 3);
		// Outside the 5 by 5 area around the origin, so the next frame sends OnTriggerExit2D.
		Ball.transform.position = new Vector3(0, -8, 0);
		Assert.EndsWith("Puntaje=15@0.75", Play(""));
		Assert.Null(Ball);
	}
}
