// The console host: it does Unity's part for the game's scripts, which Unity can't run here. It builds
// the scenes in code, runs the frames, takes typed commands and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		Begin(args.Length > 0 ? int.Parse(args[0]) : 0);
		// As Unity runs on, until a frame ends in the scene that it started.
		do
		{
			PlayerLoop.Frame();
			Show();
		}
		while (Time.timeSinceLevelLoad == 0);
		for (string line; (line = Console.ReadLine()) != null;)
			Run(line);
	}

	// The scenes that the build settings and scene files would hold, with their inspector values.
	public static void Begin(int scene)
	{
		Screen.width = 1280;
		Screen.height = 720;
		Action level = () =>
		{
			GameObject control = new GameObject("GlobalControl");
			pauseMenu pause = control.AddComponent<pauseMenu>();
			pause.pausePanel = new GameObject("pausePanel");
			pause.pausePanel.SetActive(false);
			pause.GameOverPanel = new GameObject("GameOverPanel");
			pause.GameOverPanel.SetActive(false);
			pause.leveller = new int[PlayerLoop.scenes.Count + 1];
			control.AddComponent<ileriGit>();
			sayac clock = new GameObject("Sayac").AddComponent<sayac>();
			clock.Baslangic = 63;
			clock.text321GoPro = new TextMeshProUGUI();
			clock.textGeriyeSayimPro = new TextMeshProUGUI();
			GameObject car = new GameObject("Araba");
			car.AddComponent<CarControl>();
			car.AddComponent<terrainCarpisma>();
		};
		PlayerLoop.scenes = new List<Action>
		{
			() =>
			{
				GameObject o = new GameObject("Loading");
				o.AddComponent<loadingSahne>();
				o.AddComponent<loading>().loadingTexture = new Texture2D { name = "loadingTexture" };
				loading1 bar = o.AddComponent<loading1>();
				bar.progressBarEmpty = new Texture2D { name = "progressBarEmpty" };
				bar.progressBarFull = new Texture2D { name = "progressBarFull" };
				bar.bolumX = bar.bolumY = 2;
			},
			() => new GameObject("Menu").AddComponent<skorGetir>().SkorText = new Text(),
			level,
			level,
		};
		PlayerLoop.Load(scene);
	}

	public static T Find<T>(string name) where T : Component => (T)GameObject.Find(name)?.GetComponent(typeof(T));

	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		if (words[0] == "wait" && float.TryParse(arg, CultureInfo.InvariantCulture, out float seconds))
		{
			// A line for each second that goes by, as the player watches.
			for (; seconds > 1; seconds -= 1)
			{
				PlayerLoop.Run(1);
				Show();
			}
			PlayerLoop.Run(seconds);
		}
		else if (words[0] == "key")
		{
			PlayerLoop.Press(arg);
			PlayerLoop.Frame();
		}
		else if (words[0] == "click")
		{
			GameObject.Find("GlobalControl")?.SendMessage(arg);
			PlayerLoop.Frame();
		}
		else if (words[0] == "hit")
		{
			GameObject.Find("Araba")?.SendMessage("OnCollisionEnter", new Collision(new GameObject(arg) { tag = arg }));
			PlayerLoop.Frame();
		}
		else
		{
			Console.WriteLine("commands: wait SECONDS, key NAME, click NAME, hit TAG");
			return;
		}
		Show();
	}

	static void Show()
	{
		Console.WriteLine($"scene {Application.loadedLevel}, {Time.timeSinceLevelLoad:0.00} s since load, timeScale {Time.timeScale}, audio {(AudioListener.pause ? "paused" : "on")}");
		pauseMenu pause = Find<pauseMenu>("GlobalControl");
		if (pause != null)
		{
			sayac clock = Find<sayac>("Sayac");
			Console.WriteLine($"  paused {pause.paused}, oyunBittiMi {pause.oyunBittiMi}, pause panel {(pause.pausePanel.activeSelf ? "shown" : "hidden")}, game over panel {(pause.GameOverPanel.activeSelf ? "shown" : "hidden")}");
			Console.WriteLine($"  countdown \"{clock.text321GoPro.text}\", clock \"{clock.textGeriyeSayimPro.text}\", car buttons {(Find<ileriGit>("GlobalControl").enabled ? "on" : "off")}, deger {ileriGit.deger}, frenBasildiMi {ileriGit.frenBasildiMi}");
		}
		skorGetir menu = Find<skorGetir>("Menu");
		if (menu != null)
			Console.WriteLine("  " + menu.SkorText.text);
		foreach (string drawn in GUI.drawn)
			Console.WriteLine("  drew " + drawn);
	}
}
