/*
 * Shows a retry screen in the scaled 800x480 layout. It has a Retry button that loads
 * nivelParaRetry, a Quit button, and the best time stored under the float preference "record".
 * Escape loads "Menu". If habilitoSalida is set in the inspector, "principal" loads after 0.7
 * seconds.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class MENUretryONgui : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public float contadorFloat1;
	public bool habilitoSalida;
	public string nivelParaRetry;

	public void Start()
	{
	}
	public void OnGUI()
	{
		float _sx = Screen.width / 800.0f;
		float _sy = Screen.height / 480.0f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, 
                                                                 Quaternion.identity,
                                                                 new Vector3(_sx, _sy, 1.0f));
		GUI.skin = this.menuSkin;
		
		// The area starts near (240,144) in layout units, and GUILayout stacks the two buttons and
		// the label from there.
		float areaX = ((800.0f * 0.3f) - _sx * 0.5f);
		float areaY = ((480.0f * 0.3f) - _sy * 0.5f);
		
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
		
		if(GUILayout.Button("Retry"))
		{Application.LoadLevel(nivelParaRetry);
		}
		if(GUILayout.Button("Quit"))
		{Application.Quit();
		}
		// The stored float is shown unformatted. It reads 0 when no record has been saved.
		GUILayout.Label("   Top     " + PlayerPrefs.GetFloat("record"));

		GUILayout.EndArea();
	}
	
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Menu");
		}
		if(habilitoSalida)
		{contadorFloat1 += Time.deltaTime;
			if( contadorFloat1 > 0.7f)
				Application.LoadLevel("principal");
		}
	}
}
