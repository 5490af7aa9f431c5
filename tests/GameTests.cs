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

	[Fact]
	public void LoadingSceneDrawsItsOverlaysAndOpensTheMenu()
	{
		Begin(0, 1E-05f);
		Assert.Equal(1, Time.timeScale);
		PlayerLoop.Frame();
		Assert.StartsWith("loadingTexture (", GUI.drawn[0]);
		Assert.Equal("progressBarEmpty (20, 40, 60, 20)", GUI.drawn[1]);
		Assert.StartsWith("progressBarFull (20, 40, ", GUI.drawn[2]);
		Assert.Equal(1, Application.loadedLevel);
		PlayerLoop.Frame();
		Assert.Equal("Best Skor : 0", Program.Find<skorGetir>("Menu").SkorText.text);
	}
}
