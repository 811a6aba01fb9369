/*
 * Runs the same 12, 36 and 50 second spawn pattern with a 70-second cycle, delayed by the
 * inspector value empezarApartir. Until the timer passes that offset, nothing spawns. The static
 * destruir flag belongs to this class; Start clears it, and while it is set the object is
 * destroyed.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class EnviadorEnemigos3 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool destruir;
	public float tiempoFloat;
	/// <summary>
	/// Seconds of delay before each cycle's timeline. For example, 5 gives spawns at 17, 41 and 55
	/// seconds and a reset at 75.
	/// </summary>
	public float empezarApartir;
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
		// The timer resets to 0, not to the offset, so the delay of empezarApartir applies again
		// at the start of every cycle.
		if (tiempoFloat > empezarApartir)
		{
				if (tiempoFloat > empezarApartir+12)
			{
				if (primerVez1)
				{
					GameObject fruta;
					fruta = (GameObject)Instantiate(Enemigo2,transform.position,transform.rotation);
					fruta.name = "frutaa";
					primerVez1 = false;
				}
			}
		
			if (tiempoFloat > empezarApartir+36)
			{
				if (primerVez3)
				{
					GameObject fruta;
					fruta = (GameObject)Instantiate(Enemigo4,transform.position,transform.rotation);
					fruta.name = "frutaa";
					primerVez3 = false;
				}
			}
			if (tiempoFloat > empezarApartir+50)
			{
				if (primerVez4)
				{
					GameObject fruta;
					fruta = (GameObject)Instantiate(Enemigo5,transform.position,transform.rotation);
					fruta.name = "frutaa";
					primerVez4 = false;
				}
			}
			
			// The reset re-arms every flag, so each cycle spawns the same three prefabs again.
			if (tiempoFloat > empezarApartir+70)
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
	public EnviadorEnemigos3()
	{
	}
}
