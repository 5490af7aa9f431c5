/*
 * Ends the round when this object hits anything tagged kutu. It sets the game-over flags on the
 * GlobalControl pauseMenu and pauses, and pauseMenu's OnGUI then shows the game-over panel.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class terrainCarpisma : MonoBehaviour
{
	private pauseMenu pauseScript;

	private CarControl carControl;

	public virtual void Start()
	{
		pauseScript = ((pauseMenu)GameObject.Find("GlobalControl").GetComponent(typeof(pauseMenu)));
		carControl = ((CarControl)GetComponent(typeof(CarControl)));
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision otherObject)
	{
		if (otherObject.gameObject.tag == "kutu")
		{
			print("dustuuuuuu");
			pauseScript.oyunBittiMi = true;
			pauseScript.bolumTamamlandiMi = false;
			pauseScript.paused = true;
			pauseScript.pauseGame();
		}
	}

	public virtual void Main()
	{
	}
}
