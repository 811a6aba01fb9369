/*
 * Reads the accelerometer, shows its axes, and times the run. Each frame Update negates
 * Input.acceleration and stores the three parts in x, y and z. OnGUI prints them with two decimals
 * near the lower right of the scaled 800x480 layout. contFloat grows while the static fin flag is
 * false. Once fin is true, the time is compared with the float preference "record". Escape loads
 * "Menu".
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class MetrosGui : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	[System.NonSerialized]
	public static bool fin;
	[System.NonSerialized]
	public static float contadorFloat1;
	public bool habilitoSalida;
	public bool unaVez = true;
	public float paraComparacion;
	[System.NonSerialized]
	public static int contador;
	public float contFloat;
	public string contString;
	public float x;
	public float y;
	public float z;
	public void Start()
	{
		// contador is static, so it is shared by every instance, and each Start zeroes it.
		contador = 0;
	}
	public void OnGUI()
	{
		
		float _sx = Screen.width / 800.0f;
		float _sy = Screen.height / 480.0f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, 
                                                                 Quaternion.identity,
                                                                 new Vector3(_sx, _sy, 1.0f));
		GUI.skin = this.menuSkin;
		// The area starts near (640, 384) in layout units, so the three labels stack in the
		// lower-right corner.
		float areaX = ((800.0f * 0.8f) - _sx * 0.5f);
		float areaY = ((480.0f * 0.8f) - _sy * 0.5f);
		
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
		// "F2" rounds to two decimals; for example, 0.4567 prints as "0.46Valor X".
		GUILayout.Label(x.ToString("F2") + "Valor X");
		GUILayout.Label(y.ToString("F2") + "Valor Y");
		GUILayout.Label(z.ToString("F2") + "Valor Z");
		GUILayout.EndArea();
	}
	
	public void Update()
	{ 
	Vector3 _accelerometr = Vector3.zero;
	_accelerometr.x =-Input.acceleration.x;
	_accelerometr.y =-Input.acceleration.y;
	_accelerometr.z =-Input.acceleration.z;
	x=_accelerometr.x;
	y=_accelerometr.y;
	z=_accelerometr.z;
    // x, y and z are copied before this step, so the labels show the readings before any scaling
    // to length 1.
    if(_accelerometr.sqrMagnitude >1)
        _accelerometr.Normalize();
	
		// The timer stops once fin is set, so the record check that runs every frame while fin stays
		// true saves the time survived at most once.
		if(!fin)
		contFloat += Time.deltaTime;
		if(fin)
		{
		paraComparacion=	PlayerPrefs.GetFloat("record");
			// For example, with a stored record of 30.5 and a time of 42.1, 42.1 is written. On
			// the next frame the two are equal, so nothing more is saved.
			if(paraComparacion < contFloat){PlayerPrefs.SetFloat("record",contFloat);unaVez = false;}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Menu");
		}
		
	}
}
