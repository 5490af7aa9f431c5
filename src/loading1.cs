/*
 * Shows a progress bar while Unity reports a level load. Update sets the loading flag from
 * Application.isLoadingLevel every frame, and OnGUI then draws the empty texture with the full
 * texture over it, cut to the progress fraction.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class loading1 : MonoBehaviour
{
	public bool loading = true;

	public float loadingX;

	public float loadingY;

	public float bolumX;

	public float bolumY;

	private float ekranGenisligiX;

	private float ekranGenisligiY;

	public float progress;

	public Vector2 pos = new Vector2(20, 40);

	public Vector2 size = new Vector2(60, 20);

	public Texture2D progressBarEmpty;

	public Texture2D progressBarFull;

	public virtual void Start()
	{
		ekranGenisligiX = Screen.width;
		ekranGenisligiY = Screen.height;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (loading)
		{
			loading = false;
		}
	}

	public virtual void OnGUI()
	{
		if (loading)
		{
			GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);
			GUI.DrawTexture(new Rect(pos.x, pos.y, size.x * Mathf.Clamp01(progress), size.y), progressBarFull);
		}
	}

	public virtual void Update()
	{
		loadingX = (ekranGenisligiX - 200) / bolumX;
		loadingY = ekranGenisligiY / bolumY;
		if (Application.isLoadingLevel)
		{
			loading = true;
		}
		else
		{
			loading = false;
		}
		// Grows by 0.1 per second of game time and is clamped only when drawn, so after 10 seconds
		// the bar stays full.
		progress = Time.time * 0.1f;
	}

	public virtual void Main()
	{
	}
}
