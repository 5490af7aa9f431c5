using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class ileriGit : MonoBehaviour
{
	// The drive value and the brake, shared by the car's buttons and set by pauseMenu and sayac.
	public static float deger;

	public static bool frenBasildiMi;

	public virtual void Main()
	{
	}
}
