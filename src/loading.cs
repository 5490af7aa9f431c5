using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class loading : MonoBehaviour
{
	public Texture2D loadingTexture;

	public bool av = true;

	public float loadingX;

	public float loadingY;

	public float bolumX;

	public float bolumY;

	public GameObject levelMenu;

	private float ekranGenisligiX;

	private float ekranGenisligiY;

	public virtual void OnGUI()
	{
		if (av)
		{
			// Drawn centred by Update in a quarter-screen rect, the texture fit-scaled into it.
			GUI.DrawTexture(new Rect(loadingX, loadingY, ekranGenisligiX / 4, ekranGenisligiY / 4), loadingTexture, ScaleMode.ScaleToFit, true, 0);
		}
	}

	public virtual void Start()
	{
		ekranGenisligiX = Screen.width;
		ekranGenisligiY = Screen.height;
		// Keeps the screen from dimming while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (av)
		{
			av = false;
		}
	}

	public virtual void Update()
	{
		loadingX = (ekranGenisligiX - ekranGenisligiX / 4) / 2;
		loadingY = (ekranGenisligiY - ekranGenisligiY / 4) / 2;
		// Shows the overlay only while a level load is in progress, overriding the false set in
		// Start.
		if (Application.isLoadingLevel)
		{
			av = true;
		}
		else
		{
			av = false;
		}
	}

	public virtual void Main()
	{
	}
}
