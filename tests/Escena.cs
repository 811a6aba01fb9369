using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the stand-in engine keep statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene with no preferences stored.</summary>
public abstract class Escena
{
	protected Escena()
	{
		Anfitrion.NuevaEscena();
		PlayerPrefs.DeleteAll();
		Screen.width = 800;
		Screen.height = 480;
	}

	protected static Texture Textura()
	{
		return new Texture(100, 100);
	}

	protected static GameObject Prefab(string nombre)
	{
		GameObject prefab = new GameObject(nombre);
		prefab.tag = nombre;
		return prefab;
	}

	/// <summary>The prefab of each "frutaa" spawned so far, in order.</summary>
	protected static List<string> Frutas()
	{
		return GameObject.scene.Where(o => o.name == "frutaa").Select(o => o.tag).ToList();
	}
}
