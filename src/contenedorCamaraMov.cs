using Boo.Lang;
using System;
using UnityEngine;

/// <summary>
/// Turns the camera's container about the vertical axis by the device's sideways tilt.
/// </summary>
[System.Serializable]
public class contenedorCamaraMov : MonoBehaviour
{
	/// <summary>
	/// Degrees a second at full tilt: 20 in the wide view, 5 while BOTONERACAMARA is zoomed in.
	/// </summary>
	[System.NonSerialized]
	public static float velRotacion = 20;
	public void Update()
	{
		transform.Rotate(0, Input.acceleration.x * velRotacion * Time.deltaTime, 0);
	}
}
