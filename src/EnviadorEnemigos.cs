/*
 * Spawns six enemy prefabs, one at a time, at this object's position and rotation on a repeating
 * 45-second timeline. Enemigo1 comes on the first frame, then Enemigo2 through Enemigo6 at 10, 15,
 * 20, 25 and 35 seconds. Each primerVez flag lets its spawn happen once per cycle. After 45
 * seconds the timer and every flag reset, so the cycle repeats. The static destruir flag is shared
 * by every instance, and Start clears it; while it is set, each instance destroys its object on
 * the next Update.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class EnviadorEnemigos : MonoBehaviour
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
		// After the first deltaTime is added the timer is above 0, so Enemigo1 spawns on the very
		// first frame.
		if (tiempoFloat > 0)
		{
			if (primerVez)
			{
				GameObject fruta;
				fruta = (GameObject)Instantiate(Enemigo1,transform.position,transform.rotation);
				fruta.name = "frutaa";
				primerVez = false;
			}
		}
		// Every threshold is tested each frame, but its flag goes false after the first spawn.
		// Crossing 10 seconds therefore yields exactly one Enemigo2 per cycle.
		if (tiempoFloat > 10)
		{
			if (primerVez1)
			{
				GameObject fruta;
				fruta = (GameObject)Instantiate(Enemigo2,transform.position,transform.rotation);
				fruta.name = "frutaa";
				primerVez1 = false;
			}
		}
		if (tiempoFloat > 15)
		{
			if (primerVez2)
			{
				GameObject fruta;
				fruta = (GameObject)Instantiate(Enemigo3,transform.position,transform.rotation);
				fruta.name = "frutaa";
				primerVez2 = false;
			}
		}
		if (tiempoFloat > 20)
		{
			if (primerVez3)
			{
				GameObject fruta;
				fruta = (GameObject)Instantiate(Enemigo4,transform.position,transform.rotation);
				fruta.name = "frutaa";
				primerVez3 = false;
			}
		}
		if (tiempoFloat > 25)
		{
			if (primerVez4)
			{
				GameObject fruta;
				fruta = (GameObject)Instantiate(Enemigo5,transform.position,transform.rotation);
				fruta.name = "frutaa";
				primerVez4 = false;
			}
		}
		if (tiempoFloat > 35)
		{
			if (primerVez5)
			{
				GameObject fruta;
				fruta = (GameObject)Instantiate(Enemigo6,transform.position,transform.rotation);
				fruta.name = "frutaa";
				primerVez5 = false;
			}
		}
		// For example, at 45.02 seconds the timer drops to 0 and all flags return to true. On the
		// next frame the timer is positive again, so Enemigo1 spawns at once and the timeline
		// restarts.
		if (tiempoFloat > 45)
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
	public EnviadorEnemigos()
	{
	}
}
