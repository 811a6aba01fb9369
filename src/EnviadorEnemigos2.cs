/*
 * Runs a repeating 70-second spawn timeline at this object's position and rotation. It spawns
 * Enemigo2 after 12 seconds, Enemigo4 after 36 and Enemigo5 after 50, each once per cycle. Its
 * static destruir flag belongs to this class alone; Start clears it, and while it is set Update
 * destroys the object.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class EnviadorEnemigos2 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool destruir;
	public float tiempoFloat;
	public bool primerVez;
	public bool primerVez1;
	public bool primerVez2;
	public bool primerVez3;
	public bool primerVez4;
	public bool primerVez5;
	public GameObject Enemigo1;
	public GameObject Enemigo2;
	public GameObject Enemigo3;
	public GameObject Enemigo4;
	public GameObject Enemigo5;
	public GameObject Enemigo6;

	public void Start()
	{
		tiempoFloat = 0;
		destruir = false;
		primerVez = true;
		primerVez1 = true;
		primerVez2 = true;
		primerVez3 = true;
		primerVez4 = true;
		primerVez5 = true;
	}
	public void Update()
	{
		if (destruir)
		{
            Destroy(this.gameObject);
		}
        tiempoFloat += Time.deltaTime;
		if (tiempoFloat > 0)
		{
				// All thresholds sit inside the > 0 test, which holds from the first frame on, so
				// only their own values decide the timing.
				if (tiempoFloat > 12)
			{
				if (primerVez1)
				{
					GameObject fruta;
					fruta = (GameObject)Instantiate(Enemigo2,transform.position,transform.rotation);
					fruta.name = "frutaa";
					primerVez1 = false;
				}
			}
		
			if (tiempoFloat > 36)
			{
				if (primerVez3)
				{
					GameObject fruta;
					fruta = (GameObject)Instantiate(Enemigo4,transform.position,transform.rotation);
					fruta.name = "frutaa";
					primerVez3 = false;
				}
			}
			if (tiempoFloat > 50)
			{
				if (primerVez4)
				{
					GameObject fruta;
					fruta = (GameObject)Instantiate(Enemigo5,transform.position,transform.rotation);
					fruta.name = "frutaa";
					primerVez4 = false;
				}
			}
			
			// Past 70 seconds the timer returns to 0 and the flags re-arm, so the next spawn comes
			// 12 seconds into the new cycle.
			if (tiempoFloat > 70)
			{
				tiempoFloat = 0;
				primerVez = true;
				primerVez1 = true;
				primerVez2 = true;
				primerVez3 = true;
				primerVez4 = true;
				primerVez5 = true;
			}
		}
	}
	public EnviadorEnemigos2()
	{
	}
}
