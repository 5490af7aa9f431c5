using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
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

	[Fact]
	public void LoadingSceneDrawsItsOverlaysAndOpensTheMenu()
	{
		Begin(0, 1E-05f);
		Assert.Equal(1, Time.timeScale);
		PlayerLoop.Frame();
		Assert.Equal("loadingTexture (480, 270, 320, 180)", GUI.drawn[0]);
		Assert.Equal("progressBarEmpty (20, 40, 60, 20)", GUI.drawn[1]);
		Assert.StartsWith("progressBarFull (20, 40, ", GUI.drawn[2]);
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
		Assert.Equal("0:58.98", Clock.textGeriyeSayimPro.text);
		Do("key escape", "wait 1");
		Assert.Equal("0:58.98", Clock.textGeriyeSayimPro.text);
	}
}
