using Boo.Lang;
using System;
using UnityEngine;

/// <summary>
/// Turns the camera up and down by the device's forward tilt.
/// </summary>
[System.Serializable]
public class MovCamaraAcelerometro : MonoBehaviour
{
	/// <summary>
	/// Degrees a second at full tilt: 20 in the wide view, 5 while BOTONERACAMARA is zoomed in.
	/// </summary>
	[System.NonSerialized]
	public static float veloRota = 20;
	public void Update()
	{
		transform.Rotate(Input.acceleration.y * veloRota * Time.deltaTime, 0, 0);
	}
}
