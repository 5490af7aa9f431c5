/*
 * Does nothing: an empty script with only an empty Main.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class CarControl : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
