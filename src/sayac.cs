/*
 * Drives a level's 3-2-1-GO countdown and race timer from the time since level load. While not
 * paused, ay is Baslangic minus elapsed seconds and goSonuc is what remains of the opening three.
 * When goSonuc drops below 0.001, the brake flag is released once. When ay reaches zero, the
 * script sets the pauseMenu flags that end the round.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class sayac : MonoBehaviour
{
	public float Baslangic;

	public float ay;

	public TextMeshProUGUI text321GoPro;

	public TextMeshProUGUI textGeriyeSayimPro;

	public Text textGeriyeSayim;

	public bool zamanBittiMi;

	public pauseMenu PauseMenu;

	private float goSonuc;

	[NonSerialized]
	private static float kalanZaman;

	private ileriGit arabaButtonlari;

	public bool goGirildiMi;

	public virtual void Start()
	{
		zamanBittiMi = false;
		PauseMenu = ((pauseMenu)GameObject.Find("GlobalControl").GetComponent(typeof(pauseMenu)));
		arabaButtonlari = ((ileriGit)GameObject.Find("GlobalControl").GetComponent(typeof(ileriGit)));
		ileriGit.frenBasildiMi = true;
	}

	public virtual void Update()
	{
		int dakika;
		int saniye;
		float saniyeKesirli = default(float);
		if (!PauseMenu.paused)
		{
			ay = Baslangic - Time.timeSinceLevelLoad;
			dakika = (int)(ay / 60);
			saniye = (int)(ay % 60);
			saniyeKesirli = ay % 60;
			// goSonuc equals 3 minus elapsed: with Baslangic 60, after 1.4 s ay is 58.6 and
			// goSonuc 1.6, which is shown as "2".
			goSonuc = ay - Baslangic + 3;
			if (!(goSonuc <= 0.001f))
			{
				text321GoPro.text = goSonuc.ToString("0");
			}
			else
			{
				text321GoPro.text = string.Empty;
			}
		}
		else
		{
			// While paused, ay stays frozen and the text shows whole minutes and two-digit
			// seconds.
			kalanZaman = ay;
			dakika = (int)(kalanZaman / 60);
			saniye = (int)(kalanZaman % 60);
			saniyeKesirli = kalanZaman % 60;
			textGeriyeSayimPro.text = dakika.ToString() + ":" + saniye.ToString("D2");
		}
		if (!(ay > 0))
		{
			ay = 0;
			saniyeKesirli = 0;
			zamanBittiMi = true;
			textGeriyeSayimPro.text = "0:0";
		}
		if (!(goSonuc >= 0.001f))
		{
			textGeriyeSayimPro.text = dakika.ToString() + ":" + saniyeKesirli.ToString("F2");
			text321GoPro.text = "G O !";
			if (!goGirildiMi)
			{
				ileriGit.frenBasildiMi = false;
				goGirildiMi = true;
			}
		}
		// GO! stays up until one second after the countdown.
		if (!(goSonuc >= -1))
		{
			text321GoPro.text = string.Empty;
		}
		if (zamanBittiMi)
		{
			PauseMenu.oyunBittiMi = true;
			PauseMenu.bolumTamamlandiMi = false;
			PauseMenu.paused = true;
		}
	}

	public virtual void Main()
	{
	}
}
