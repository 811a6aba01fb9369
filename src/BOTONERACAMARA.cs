/*
 * Draws the camera's on-screen sights and buttons in an 800x480 layout that is scaled to the real
 * screen. estadoMira holds the view: 0 is the wide sight with a zoom button, and 1 is the zoomed
 * sight with a zoom-out button and a trigger that spawns the bullet prefab. Switching the view
 * also sets the field of view and the static rotation speeds on two other camera classes. The
 * static meDieron flag, which any script can raise, shows a blood overlay for 0.4 seconds. The
 * static deshabilitar flag hides everything. Escape quits.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class BOTONERACAMARA : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public float cont;
	public float contadorFloat1;
	public bool habilitoSalida;
	[System.NonSerialized]
	public static bool deshabilitar;
	public string nivelToLoad;
	public int estadoMira;
	public Texture boton;
	public Texture botonHab;
	public Texture mira;
	public Texture botonS;
	public Texture botonSHab;
	public Texture gatillo;
	public Texture miraLejos;
	public Texture sangre;
	public GameObject bala;
	public bool pepe;
	[System.NonSerialized]
	public static bool meDieron;
	public void Start()
	{
		estadoMira = 0;
		deshabilitar = false;
	}
	public void OnGUI()
	{
		// For example, a 1600x960 screen gives a scale of 2 on each axis, so the trigger rect at
		// (620,350) is drawn at (1240,700).
		float _sx = Screen.width / 800f;
		float _sy = Screen.height / 480f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(_sx, _sy, 1f));
		GUI.skin = this.menuSkin;
		// Screen.width * 0 is 0, so the area starts just left of and above the corner by half a
		// scaled unit. Button rects below are relative to this area.
		float areaX = ((Screen.width * 0) - _sx * 0.5f);
		float areaY = ((Screen.height * 0) - _sy * 0.05f);
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
		if (deshabilitar == false)
		{
			if (meDieron)
			{
				GUI.DrawTexture(new Rect(0, 0, sangre.width, sangre.height), sangre, ScaleMode.ScaleToFit);
				// OnGUI runs several times per frame, so the timer advances only on the repaint.
				if (Event.current.type == EventType.Repaint)
				cont += Time.deltaTime;
				if (cont >= 0.4f)
				{
					meDieron = false;
					cont = 0;
				}
			}
			if (estadoMira == 0)
			{
				GUI.DrawTexture(new Rect(-100, 0, miraLejos.width, miraLejos.height), miraLejos, ScaleMode.ScaleToFit);
				// Zooming in sets the field of view to 20 and both rotation speeds to 5.
				if (GUI.Button(new Rect(50, 360, (boton.width * 0.9f), (boton.height * 0.9f)), boton, GUIStyle.none))
				{
					contenedorCamaraMov.velRotacion = 5;
					MovCamaraAcelerometro.veloRota = 5;
					estadoMira = 1;
					this.camera.fieldOfView = 20;
				}
			}
			// This is not an else: a press that sets estadoMira to 1 above draws the zoomed sight
			// in the same pass.
			if (estadoMira == 1)
			{
				GUI.DrawTexture(new Rect(0, 0, mira.width, mira.height), mira, ScaleMode.ScaleToFit);
				if (GUI.Button(new Rect(50, 350, botonHab.width, botonHab.height), botonHab, GUIStyle.none))
				{
					// Zooming out restores the field of view to 60 and the rotation speeds to 20.
					contenedorCamaraMov.velRotacion = 20;
					MovCamaraAcelerometro.veloRota = 20;
					estadoMira = 0;
					this.camera.fieldOfView = 60;
				}
				if (GUI.Button(new Rect(620, 350, gatillo.width, gatillo.height), gatillo, GUIStyle.none))
				{
						// This raises the static shot flag on sonidoCamara before the bullet is
						// created at this object's position and rotation.
						sonidoCamara.huboDisparo = true;
						GameObject _balaDeCañon;
						_balaDeCañon = (GameObject)Instantiate(bala,transform.position,transform.rotation);
						_balaDeCañon.name = "Disparo";
						
				}
			}
		}
		GUILayout.EndArea();
	}
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	public BOTONERACAMARA()
	{
	}
}
