using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The engine's part: holds a scene's scripts and runs them frame by frame, Start once before the
/// first Update, then every Update and every OnGUI, as the engine calls them.
/// </summary>
public static class Anfitrion
{
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	static readonly HashSet<MonoBehaviour> iniciados = new HashSet<MonoBehaviour>();

	/// <summary>Empties the scene and what the last one asked for; preferences stay.</summary>
	public static void NuevaEscena()
	{
		GameObject.scene.Clear();
		scripts.Clear();
		iniciados.Clear();
		Application.loadedLevelName = null;
		Application.quitRequested = false;
		Input.acceleration = Vector3.zero;
	}

	/// <summary>Puts the script on the object, for the next frames to run.</summary>
	public static T Agregar<T>(GameObject objeto) where T : MonoBehaviour, new()
	{
		T script = objeto.AddComponent<T>();
		scripts.Add(script);
		return script;
	}

	/// <summary>One frame of dt seconds with this frame's click (screen pixels) and key.</summary>
	public static void Cuadro(float dt, Vector3? clic = null, KeyCode? tecla = null)
	{
		Time.deltaTime = dt;
		Input.click = clic;
		Input.keyDown = tecla;
		GUI.texts.Clear();
		GUI.textures.Clear();
		foreach (MonoBehaviour script in scripts.ToArray())
			if (iniciados.Add(script))
				Llamar(script, "Start");
		foreach (MonoBehaviour script in scripts.ToArray())
			Llamar(script, "Update");
		foreach (MonoBehaviour script in scripts.ToArray())
			Llamar(script, "OnGUI");
	}

	/// <summary>Frames of dt seconds, no input, until that much time has passed.</summary>
	public static void Esperar(float segundos, float dt)
	{
		for (float t = 0; t < segundos - dt / 2; t += dt)
			Cuadro(dt);
	}

	static void Llamar(MonoBehaviour script, string metodo)
	{
		if (GameObject.scene.Contains(script.gameObject))
			script.GetType().GetMethod(metodo)?.Invoke(script, null);
	}
}
