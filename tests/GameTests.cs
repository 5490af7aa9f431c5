/*
 * Drives the game through Program's commands and the stub player loop, checking scene changes, the
 * countdown clock, pause, game over and the values saved to PlayerPrefs.txt. Each test starts from
 * a fresh scene with the prefs file deleted, because the stub keeps its state in statics that
 * carry over from test to test.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// The time scale is set before the scene loads because Time is static and a test that paused
	/// would otherwise leave 1E-05 behind.
	/// </summary>
	static void Begin(int scene, float timeScale = 1)
	{
		File.Delete("PlayerPrefs.txt");
		Time.timeScale = timeScale;
		Program.Begin(scene);
	}

	static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Run(command);
	}

	static sayac Clock => Program.Find<sayac>("Sayac");

	static pauseMenu Pause => Program.Find<pauseMenu>("GlobalControl");

	static bool ButtonsOn => Program.Find<ileriGit>("GlobalControl").enabled;

	[Fact]
	public void LoadingSceneDrawsItsOverlaysAndOpensTheMenu()
	{
		// Starting at 1E-05 checks that the loading scene puts the time scale back to 1.
		Begin(0, 1E-05f);
		Assert.Equal(1, Time.timeScale);
		PlayerLoop.Frame();
		// On the 1280×720 screen from Program.Begin, 320×180 is a quarter of each side, and 480,
		// 270 centres it.
		Assert.Equal("loadingTexture (480, 270, 320, 180)", GUI.drawn[0]);
		Assert.Equal("progressBarEmpty (20, 40, 60, 20)", GUI.drawn[1]);
		Assert.StartsWith("progressBarFull (20, 40, ", GUI.drawn[2]);
		// The loading scene's first frame asks for scene 1, which the stub loads at the end of
		// that same frame.
		Assert.Equal(1, Application.loadedLevel);
		PlayerLoop.Frame();
		Assert.Equal("Best Skor : 0", Program.Find<skorGetir>("Menu").SkorText.text);
	}

	[Fact]
	public void CountdownReleasesTheBrakeAtGoAndTheClockHoldsWhilePaused()
	{
		Begin(2);
		PlayerLoop.Frame();
		foreach (string shown in new[] { "3", "2", "1" })
		{
			Assert.Equal(shown, Clock.text321GoPro.text);
			Assert.True(ileriGit.frenBasildiMi);
			Do("wait 1");
		}
		Assert.Equal("G O !", Clock.text321GoPro.text);
		Assert.False(ileriGit.frenBasildiMi);
		Do("wait 1");
		Assert.Equal("", Clock.text321GoPro.text);
		// The frame plus four one-second waits make 4.02 s, and 63 − 4.02 gives 58.98.
		Assert.Equal("0:58.98", Clock.textGeriyeSayimPro.text);
		Do("key escape", "wait 1");
		// Paused at a time scale of 1E-05, a second of frames adds only about 1E-05 s, so the
		// shown clock stays the same.
		Assert.Equal("0:58.98", Clock.textGeriyeSayimPro.text);
	}

	[Fact]
	public void MenuShowsTheSavedBestScore()
	{
		Begin(1);
		PlayerPrefs.SetInt("yuksekSkor", 42);
		PlayerLoop.Frame();
		Assert.Equal("Best Skor : 42", Program.Find<skorGetir>("Menu").SkorText.text);
	}

	[Fact]
	public void EscapeAndTheButtonsPauseAndResume()
	{
		Begin(2);
		Do("wait 1");
		foreach ((string pause, string resume) in new[] { ("key escape", "key escape"), ("click pauseResumeOnclick", "click resumeOnClick") })
		{
			Do(pause);
			Assert.True(Pause.paused && Pause.pausePanel.activeSelf && AudioListener.pause);
			Assert.Equal(1E-05f, Time.timeScale);
			Assert.Contains("reklamSayisi=0", File.ReadAllText("PlayerPrefs.txt"));
			Do(resume);
			Assert.False(Pause.paused || Pause.pausePanel.activeSelf || AudioListener.pause);
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void TimeUpEndsTheGameStopsTheCarAndShowsGameOverOnce()
	{
		Begin(2);
		ileriGit.deger = 5;
		// Rounding 63.1 / 0.02 gives 3155 frames, just past the 63 s clock.
		PlayerLoop.Run(63.1f);
		// The game over panel is not shown yet; it first appears after the two further seconds
		// below.
		Assert.True(Pause.oyunBittiMi && !Pause.GameOverPanel.activeSelf && !ButtonsOn && ileriGit.frenBasildiMi);
		Assert.Equal(0, ileriGit.deger);
		Do("wait 2");
		Assert.True(Pause.GameOverPanel.activeSelf && !Pause.pausePanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("reklamSayisi"));
	}

	[Fact]
	public void OnlyACrashIntoKutuEndsAndFreezesTheGameThenShowsGameOver()
	{
		Begin(2);
		// Four seconds take the race past 3, 2, 1 and GO, so the hits land in play.
		Do("wait 4", "hit agac");
		Assert.False(Pause.oyunBittiMi || Pause.paused);
		Do("hit kutu");
		Assert.True(Pause.oyunBittiMi && Pause.pausePanel.activeSelf && !ButtonsOn);
		Assert.Equal(1E-05f, Time.timeScale);
		// The panel appears within these 3 s of frames even though the time scale stays at 1E-05.
		Do("wait 3");
		Assert.True(Pause.GameOverPanel.activeSelf && !Pause.pausePanel.activeSelf);
	}

	[Fact]
	public void OnceTheGameIsOverEscapeAndThePauseButtonDoNothing()
	{
		Begin(2);
		Do("wait 4", "hit kutu");
		foreach (string command in new[] { "key escape", "click pauseResumeOnclick" })
		{
			Do(command);
			Assert.Equal(1E-05f, Time.timeScale);
			Assert.True(Pause.paused);
		}
	}

	[Fact]
	public void RestartLoadsTheSameSceneRunning()
	{
		Begin(3);
		Do("wait 5", "key escape", "click restartLevel");
		Assert.Equal(3, Application.loadedLevel);
		// Load sets levelStart to the current time, so no time has passed since the load.
		Assert.Equal(0, Time.timeSinceLevelLoad);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NextLevelSavesProgressAndLoadsTheFollowingSceneOrTheFirst()
	{
		Begin(2);
		Do("wait 1", "click nextLevel");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(100, PlayerPrefs.GetInt("level2"));
		Assert.Equal(100, PlayerPrefs.GetInt("level3"));
		Do("wait 1", "click nextLevel");
		// From scene 3, the last of the four scenes, the next level wraps to scene 0.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ExitRunsTimeAgainAndGoesThroughLoadingWithTheBarNoFullerThanItsWidth()
	{
		Begin(2);
		Do("wait 11", "key escape", "click exit");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		PlayerLoop.Frame();
		// The full bar is 60 wide, the empty bar's width, even with more than 11 s of game time
		// gone.
		Assert.Equal("progressBarFull (20, 40, 60, 20)", GUI.drawn[2]);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CarControlsComeBackOn()
	{
		Begin(2);
		// After the crash turns the buttons off, butonlariAktifEt turns them back on and releases
		// the brake.
		Do("wait 4", "hit kutu", "click butonlariAktifEt", "wait 1");
		Assert.True(ButtonsOn);
		Assert.False(ileriGit.frenBasildiMi);
	}
}
