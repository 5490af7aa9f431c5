/*
 * Shows the high score stored under yuksekSkor on a UI text once at start; a missing key reads as
 * 0.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class skorGetir : MonoBehaviour
{
	public Text SkorText;

	public string bestKullanici;

	public string toplamYazi;

	public virtual void Start()
	{
		toplamYazi = "Best Skor : " + PlayerPrefs.GetInt("yuksekSkor").ToString();
		SkorText.text = toplamYazi;
	}

	public virtual void Main()
	{
	}
}
