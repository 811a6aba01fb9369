/*
 * Shows an opening screen with an accept button and a skip button, and both lead to the scene
 * named LuegoIrA. Skip loads it at once. Accept activates propaLeadbolt and its children, saves
 * "estadoP" as 25, and starts a 1.5-second wait in Update before loading. On a later launch,
 * Update finds the saved 25 on its first frame, turns the accept button off and loads LuegoIrA.
 * Escape quits.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class MENUprincipalONGUI : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public string LuegoIrA;
	public float contadorFloat1;
	public bool habilitoSalida;
	public bool BotonPrendido;
	public Texture botonS;
	public Texture botonSHab;
	public Texture acepto;
	public Texture skip;
	public GameObject propaLeadbolt;
/// <summary>
/// The accept button starts visible; only Update's check of the saved preference turns it off.
/// </summary>
public MENUprincipalONGUI() {
BotonPrendido=true;
}
	public void Start()
	{
		GameObject LeadboltBanner;
		LeadboltBanner = GameObject.Find("PropagLeadbolt");
	}
	public void OnGUI()
	{
		
		float _sx = Screen.width / 800.0f;
		float _sy = Screen.height / 480.0f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, 
                                                                 Quaternion.identity,
                                                                 new Vector3(_sx, _sy, 1.0f));
		GUI.skin = this.menuSkin;
		
		// The area is fixed in layout units at about (40, 264), minus half a scaled unit. Button
		// rects are offset by it, so accept sits near (440, 384).
		float areaX = ((800.0f * 0.05f) - _sx * 0.5f);
		float areaY = ((480.0f * 0.55f) - _sy * 0.5f);
		
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
		
		if(BotonPrendido)
		{
		if(GUI.Button(new Rect(400,120, acepto.width, acepto.height), acepto, GUIStyle.none))
		{
		propaLeadbolt.SetActiveRecursively(true);
		// Saved so later launches skip this screen: Update loads LuegoIrA as soon as it reads 25,
		// unless this launch accepted it and waits for the banner.
		PlayerPrefs.SetInt("estadoP", 25);
	
		habilitoSalida = true;
		}
		}
	
		// Skip is outside the BotonPrendido test, so it is drawn even when accept is hidden.
		if(GUI.Button(new Rect(100,120, skip.width, skip.height), skip, GUIStyle.none))
		{Application.LoadLevel(LuegoIrA);
		}
		
		GUILayout.EndArea();
		
	}
	
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		if(PlayerPrefs.GetInt("estadoP")==25 && !habilitoSalida){BotonPrendido = false;Application.LoadLevel(LuegoIrA);}
		// After an accept press, the timer runs in Update. Once it passes 1.5 seconds, the scene
		// loads. While Unity processes the load, every later frame calls LoadLevel again.
		if(habilitoSalida)
		{contadorFloat1 += Time.deltaTime;
			if( contadorFloat1 > 1.5f)
			Application.LoadLevel(LuegoIrA);
		}
	}
}
