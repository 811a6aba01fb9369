using Boo.Lang;
using System;
using UnityEngine;

/// <summary>
/// Plays the shot sound once each time BOTONERACAMARA's trigger sets huboDisparo.
/// </summary>
[System.Serializable]
public class sonidoCamara : MonoBehaviour
{
	[System.NonSerialized]
	public static bool huboDisparo;
	public void Update()
	{
		if (huboDisparo)
		{
			audio.Play();
			huboDisparo = false;
		}
	}
}
