/*
 * Shows a level map in the scaled 800x480 layout. The "level0" button is always open. Five more
 * buttons at fixed spots are each drawn either as a red locked button or as a green button that
 * loads "level1" to "level5". Start reads the unlock preferences once into the M flags, so an
 * unlock saved while this scene is open shows only after it reloads. Escape loads "menu". If
 * habilitoSalida is set in the inspector, "principal" loads after 0.7 seconds.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class MenuLevels1 : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public float contadorFloat1;
	public bool habilitoSalida;
	public Texture candado;
	public Texture botonS;
	public Texture botonSHab;
	public bool M2habilitada;
	public bool M3habilitada;
	public bool M4habilitada;
	public bool M5habilitada;
	public bool M6habilitada;
	public int recordPrevio;
	public Texture botonBatallaRojo;
	public Texture botonBatallaverde;
	public void Start()
	{
		recordPrevio=PlayerPrefs.GetInt("record");
		M2habilitada = false;
		M3habilitada = false;
		M4habilitada = false;
		M5habilitada = false;
		M6habilitada = false;
	// "levelN" = 1 opens the button that loads "levelN" (flag M(N+1)); a missing key reads as 0,
	// so that level stays locked.
	if( PlayerPrefs.GetInt("level1") == 1)
		{M2habilitada = true;}
	if( PlayerPrefs.GetInt("level2") == 1)
		{ M3habilitada = true; }
	if( PlayerPrefs.GetInt("level3") == 1)
		{ M4habilitada = true; }
	if( PlayerPrefs.GetInt("level4") == 1)
		{ M5habilitada = true; }
	if(PlayerPrefs.GetInt("level5") == 1)
		{ M6habilitada = true; }
	}
	public void OnGUI()
	{
		float _sx = Screen.width / 800.0f;
		float _sy = Screen.height / 480.0f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, 
                                                                 Quaternion.identity,
                                                                 new Vector3(_sx, _sy, 1.0f));
		GUI.skin = this.menuSkin;
		
		// This gives an area origin near (8, 4.8), minus half a scaled unit. Every button rect
		// below is offset by it.
		float areaX = ((800.0f * 0.01f) - _sx * 0.5f);
		float areaY = ((480.0f * 0.01f) - _sy * 0.5f);
		
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
		// Buttons are drawn at 30% of their texture size. For example, a 200x100 texture gives a
		// 60x30 button, which covers 120x60 pixels on a 1600x960 screen.
		if(GUI.Button(new Rect(40,0, (botonBatallaverde.width*0.3f), (botonBatallaverde.height*0.3f)), botonBatallaverde, GUIStyle.none))
		{Application.LoadLevel("level0");
		}
		 // The red and green versions share a rect, and exactly one of each pair is drawn,
		 // depending on its flag. Pressing a red button runs an empty body, so a locked level
		 // cannot be entered.
		 if(M2habilitada == false)
			{
			if(GUI.Button(new Rect(170,25, (botonBatallaRojo.width*0.3f), (botonBatallaRojo.height*0.3f)), botonBatallaRojo, GUIStyle.none))
		{
		
				}
			}
		// This green button is drawn only after "level1" has been saved as 1, and it loads
		// "level1".
		if(M2habilitada)
		{
		
			if(GUI.Button(new Rect(170,25, (botonBatallaverde.width*0.3f), (botonBatallaverde.height*0.3f)), botonBatallaverde, GUIStyle.none))
			{Application.LoadLevel("level1");
			}
		}
		// The same red/green pattern repeats for the button at (335,50), which depends on the
		// "level2" preference.
		if(M3habilitada == false)
			{
			if(GUI.Button(new Rect(335,50, (botonBatallaRojo.width*0.3f), (botonBatallaRojo.height*0.3f)), botonBatallaRojo, GUIStyle.none))
		{
		
				}
			}
		if(M3habilitada)
		{
		
			if(GUI.Button(new Rect(335,50, (botonBatallaverde.width*0.3f), (botonBatallaverde.height*0.3f)), botonBatallaverde, GUIStyle.none))
			{Application.LoadLevel("level2");
			}
		}
		// The button at (330,280) depends on "level3", and the two notice bars below belong to its
		// open state.
		if(M4habilitada == false)
			{
			if(GUI.Button(new Rect(330,280, (botonBatallaRojo.width*0.3f), (botonBatallaRojo.height*0.3f)), botonBatallaRojo, GUIStyle.none))
		{
		
				}
			}
		if(M4habilitada)
		{
		
			if(GUI.Button(new Rect(330,280, (botonBatallaverde.width*0.3f), (botonBatallaverde.height*0.3f)), botonBatallaverde, GUIStyle.none))
			{Application.LoadLevel("level3");
			}
			// These two full-width bars show only while "level3" is open; they act as a message and
			// have no action on click.
			if(GUI.Button(new Rect(0,350, 800, 50), "Please, wait the update"))
			{
			
			
			}
			if(GUI.Button(new Rect(0,400, 800, 50), "for more levels"))
			{
			
			
			}
		
		}
		// The button at (550,280) depends on the "level4" preference.
		if(M5habilitada == false)
			{
			if(GUI.Button(new Rect(550,280, (botonBatallaRojo.width*0.3f), (botonBatallaRojo.height*0.3f)), botonBatallaRojo, GUIStyle.none))
		{
		
				}
			}
		if(M5habilitada)
		{
		
			if(GUI.Button(new Rect(550,280, (botonBatallaverde.width*0.3f), (botonBatallaverde.height*0.3f)), botonBatallaverde, GUIStyle.none))
			{Application.LoadLevel("level4");
			}
		}
		// The last pair, at (600,70), depends on "level5" and loads "level5" once it is open.
		if(M6habilitada == false)
			{
			if(GUI.Button(new Rect(600,70, (botonBatallaRojo.width*0.3f), (botonBatallaRojo.height*0.3f)), botonBatallaRojo, GUIStyle.none))
		{
		
				}
			}
		if(M6habilitada)
		{
		
			if(GUI.Button(new Rect(600,70, (botonBatallaverde.width*0.3f), (botonBatallaverde.height*0.3f)), botonBatallaverde, GUIStyle.none))
			{Application.LoadLevel("level5");
			}
		}
		
		GUILayout.EndArea();
		
	}
	
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("menu");
		}
		// habilitoSalida starts from the inspector. While it is true, the timer accumulates and
		// the scene changes after 0.7 seconds.
		if(habilitoSalida)
		{contadorFloat1 += Time.deltaTime;
			if( contadorFloat1 > 0.7f)
				Application.LoadLevel("principal");
		}
	}
}
