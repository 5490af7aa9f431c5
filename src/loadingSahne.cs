/*
 * Restores normal time scale on wake, then at start loads the scene at build index 1.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class loadingSahne : MonoBehaviour
{
	public virtual void Awake()
	{
		Time.timeScale = 1;
	}

	public virtual void Start()
	{
		Application.LoadLevel(1);
	}

	public virtual void Main()
	{
	}
}
