/*
 * Runs the pause, game-over and level-flow UI. Escape or pauseResumeOnclick switch between
 * pauseGame, which shows the pause panel and nearly freezes scaled time, and resumeGame, which
 * undoes it. Other scripts end a round by setting oyunBittiMi and paused. OnGUI then disables the
 * car controls once, bumps the stored reklamSayisi count and shows the game-over panel after a
 * delay. The button handlers restart, exit to scene 0 or advance, saving 100 per completed level
 * in PlayerPrefs.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class pauseMenu : MonoBehaviour
{
	public GameObject pausePanel;

	public GameObject GameOverPanel;

	public bool paused;

	public bool oyunBittiMi;

	public bool bolumTamamlandiMi;

	public int intGirdiMi;

	public bool carptiMi;

	private int intGecisReklamGosterim;

	private bool motorDurduMu = true;

	private bool pauseReklamSayisiGirdiMi;

	public int[] leveller;

	public virtual void Start()
	{
		pausePanel.SetActive(false);
		GameOverPanel.SetActive(false);
		intGecisReklamGosterim = PlayerPrefs.GetInt("reklamSayisi");
		carptiMi = false;
		intGirdiMi = 0;
		Screen.showCursor = true;
		Screen.lockCursor = false;
		paused = false;
		oyunBittiMi = false;
		bolumTamamlandiMi = false;
	}

	public virtual void Update()
	{
		// Ignored once the round is over, so the keyboard cannot resume the game-over state.
		if (Input.GetKeyDown("escape") && !oyunBittiMi)
		{
			// Pause state is read from timeScale, not from paused, and any value other than 1
			// counts as paused.
			if (Time.timeScale == 1f)
			{
				pauseGame();
				paused = true;
			}
			else
			{
				resumeGame();
				paused = false;
			}
		}
	}

	public virtual void resumeGame()
	{
		Time.timeScale = 1f;
		pauseMenuGotur();
		Screen.showCursor = true;
		Screen.lockCursor = false;
		AudioListener.pause = false;
		paused = false;
		oyunBittiMi = false;
		bolumTamamlandiMi = false;
	}

	public virtual void pauseGame()
	{
		pauseMenuGetir();
		// A tiny nonzero scale rather than zero; timeScale differing from 1 is what Update and
		// pauseResumeOnclick treat as paused.
		Time.timeScale = 1E-05f;
		Screen.showCursor = false;
		Screen.lockCursor = true;
		AudioListener.pause = true;
	}

	public virtual void OnGUI()
	{
		if (paused)
		{
			Screen.showCursor = false;
			Screen.lockCursor = true;
			if (oyunBittiMi)
			{
				// Started every OnGUI call while over; motorDurduMu lets only the first run show
				// the panel after 2 real seconds, as pauseGame has all but stopped scaled time.
				StartCoroutine(pauseMenuGetirOyunBitti());
				// intGirdiMi goes from 0 to 1 only on the first call, which runs the one-time
				// block. The block then parks the counter at 5, and later calls are capped back to
				// 5, so it never reaches 1 again.
				intGirdiMi++;
				if (intGirdiMi == 1)
				{
					intGirdiMi = 5;
					carptiMi = true;
					intGecisReklamGosterim++;
					PlayerPrefs.SetInt("reklamSayisi", intGecisReklamGosterim);
					butonlariIptalEt();
				}
				else if (intGirdiMi > 5)
				{
					intGirdiMi = 5;
				}
			}
			else
			{
				pauseMenuGetir();
			}
		}
	}

	private void LoadNextLevel()
	{
		int toplamLevel = Application.levelCount;
		int aktifLevel = Application.loadedLevel;
		// levelCount minus one is the last build index. With 5 scenes, indices 0 to 3 save and
		// advance, and index 4 wraps to scene 0 without saving.
		toplamLevel--;
		if (aktifLevel < toplamLevel)
		{
			levelKaydet(aktifLevel);
			Application.LoadLevel(aktifLevel + 1);
		}
		else
		{
			Application.LoadLevel(0);
		}
	}

	private void levelKaydet(int levelNumarasi)
	{
		// leveller must have more entries than levelNumarasi.
		leveller[levelNumarasi] = 100;
		PlayerPrefs.SetInt("level" + levelNumarasi, leveller[levelNumarasi]);
		print("level  " + levelNumarasi + "   kayıt edildi");
	}

	public virtual void butonlariIptalEt()
	{
		((ileriGit)GameObject.Find("GlobalControl").GetComponent(typeof(ileriGit))).enabled = false;
		ileriGit.deger = 0;
		ileriGit.frenBasildiMi = true;
	}

	public virtual void butonlariAktifEt()
	{
		((ileriGit)GameObject.Find("GlobalControl").GetComponent(typeof(ileriGit))).enabled = true;
		ileriGit.frenBasildiMi = false;
	}

	private void pauseMenuGetir()
	{
		pausePanel.SetActive(true);
		GameOverPanel.SetActive(false);
		// The flag limits the save to once per pause; pauseMenuGotur reloads the count and clears
		// the flag on resume.
		if (!pauseReklamSayisiGirdiMi)
		{
			pauseReklamSayisiGirdiMi = true;
			PlayerPrefs.SetInt("reklamSayisi", intGecisReklamGosterim);
		}
	}

	private IEnumerator pauseMenuGetirOyunBitti()
	{
		if (motorDurduMu)
		{
			// Waits in real time because scaled time is nearly stopped while paused.
			yield return new WaitForSecondsRealtime(2);
			GameOverPanel.SetActive(true);
			pausePanel.SetActive(false);
			motorDurduMu = false;
		}
	}

	private void pauseMenuGotur()
	{
		pausePanel.SetActive(false);
		if (pauseReklamSayisiGirdiMi)
		{
			pauseReklamSayisiGirdiMi = false;
			intGecisReklamGosterim = PlayerPrefs.GetInt("reklamSayisi");
		}
	}

	public virtual void nextLevel()
	{
		resumeGame();
		LoadNextLevel();
		// LoadLevel takes effect after this frame, so loadedLevel is still the current scene and
		// the following index is saved too.
		levelKaydet(Application.loadedLevel + 1);
	}

	public virtual void resumeOnClick()
	{
		resumeGame();
		paused = false;
	}

	public virtual void restartLevel()
	{
		resumeGame();
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void exit()
	{
		// Restores time scale and audio before the scene changes.
		resumeOnClick();
		Application.LoadLevel(0);
	}

	public virtual void pauseResumeOnclick()
	{
		if (!oyunBittiMi)
		{
			if (Time.timeScale == 1f)
			{
				pauseGame();
				paused = true;
			}
			else
			{
				resumeGame();
				paused = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
