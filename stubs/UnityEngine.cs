// Stand-in for the Unity engine, which can't be had here and is not rebuilt: only the members that
// the scripts in src/ and the example's host part call, each doing the plain work. There is no
// rendering, physics, sound output or scene loading: the host sets each frame's time, keys, tilt
// and click, and reads back what a frame drew, the level asked for and whether quitting was asked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>Clones a GameObject into the scene at the given pose.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject origen = (GameObject)original;
			GameObject copia = new GameObject(origen.name + "(Clone)");
			copia.tag = origen.tag;
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
		/// <summary>Takes a GameObject out of the scene; the host stops calling its scripts.</summary>
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GameObject : Object
	{
		/// <summary>Every object in the scene, in the order it was made.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
		public void SetActiveRecursively(bool state)
		{
			active = state;
		}
		public static GameObject Find(string name)
		{
			return scene.Find(o => o.active && o.name == name);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
		/// <summary>Turns about the object's own axes, by degrees.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class Collider : Component
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		/// <summary>How often Play was called: no sound is put out.</summary>
		public int playCount;
		public void Play()
		{
			playCount++;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public void Normalize()
		{
			float largo = (float)Math.Sqrt(sqrMagnitude);
			if (largo > 0)
			{
				x /= largo;
				y /= largo;
				z /= largo;
			}
		}
		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		/// <summary>Degrees about z, then x, then y, the order in which the engine applies them.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Eje(y, new Vector3(0, 1, 0)) * Eje(x, new Vector3(1, 0, 0)) * Eje(z, new Vector3(0, 0, 1));
		}
		static Quaternion Eje(float grados, Vector3 eje)
		{
			double medio = grados * Math.PI / 360;
			Vector3 v = eje * (float)Math.Sin(medio);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(medio));
		}
		/// <summary>The angle in degrees that turns a into b.</summary>
		public static float Angle(Quaternion a, Quaternion b)
		{
			double punto = Math.Min(1, Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w));
			return (float)(Math.Acos(punto) * 360 / Math.PI);
		}
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Matrix4x4
	{
		// The three axes and the offset; the bottom row of such a matrix is always 0 0 0 1.
		Vector3 columna0, columna1, columna2, columna3;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 m = new Matrix4x4();
			m.columna0 = q * new Vector3(s.x, 0, 0);
			m.columna1 = q * new Vector3(0, s.y, 0);
			m.columna2 = q * new Vector3(0, 0, s.z);
			m.columna3 = pos;
			return m;
		}
		public Vector3 MultiplyPoint3x4(Vector3 p)
		{
			return columna0 * p.x + columna1 * p.y + columna2 * p.z + columna3;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	/// <summary>A blank placeholder of a set size: there is no art here.</summary>
	public class Texture : Object
	{
		public int width, height;
		public Texture(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public static readonly GUIStyle none = new GUIStyle();
	}

	public enum ScaleMode
	{
		ScaleToFit
	}

	public enum EventType
	{
		Repaint
	}

	/// <summary>The host calls OnGUI once a frame, as its repaint.</summary>
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		/// <summary>This frame's key press and click, set by the host; the click is in screen pixels from
		/// the top left, and the first button that it hits takes it.</summary>
		public static KeyCode? keyDown;
		public static Vector3? click;
		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Application
	{
		/// <summary>The level last asked for: no scene is loaded.</summary>
		public static string loadedLevelName;
		public static bool quitRequested;
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
		public static void Quit()
		{
			quitRequested = true;
		}
	}

	/// <summary>Kept in memory: ints and floats apart, so a key read as the other type gives 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> enteros = new Dictionary<string, int>();
		static readonly Dictionary<string, float> reales = new Dictionary<string, float>();
		public static int GetInt(string key)
		{
			enteros.TryGetValue(key, out int valor);
			return valor;
		}
		public static float GetFloat(string key)
		{
			reales.TryGetValue(key, out float valor);
			return valor;
		}
		public static void SetInt(string key, int value)
		{
			reales.Remove(key);
			enteros[key] = value;
		}
		public static void SetFloat(string key, float value)
		{
			enteros.Remove(key);
			reales[key] = value;
		}
		public static void DeleteAll()
		{
			enteros.Clear();
			reales.Clear();
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static GUISkin skin;
		/// <summary>What OnGUI drew since the host last cleared them: no pixels are drawn.</summary>
		public static readonly List<string> texts = new List<string>();
		public static readonly List<Texture> textures = new List<Texture>();
		/// <summary>The current GUILayout area, whose corner every control is placed from.</summary>
		internal static Rect area;
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			textures.Add(image);
			return Pulsado(position);
		}
		public static bool Button(Rect position, string text)
		{
			texts.Add(text);
			return Pulsado(position);
		}
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			textures.Add(image);
		}
		/// <summary>True when the frame's click falls inside the control, placed by the area and the
		/// matrix; the control then takes the click, so no other one gets it.</summary>
		internal static bool Pulsado(Rect r)
		{
			Vector3 desde = matrix.MultiplyPoint3x4(new Vector3(area.x + r.x, area.y + r.y, 0));
			Vector3 hasta = matrix.MultiplyPoint3x4(new Vector3(area.x + r.x + r.width, area.y + r.y + r.height, 0));
			if (Input.click == null || !new Rect(desde.x, desde.y, hasta.x - desde.x, hasta.y - desde.y).Contains(Input.click.Value))
				return false;
			Input.click = null;
			return true;
		}
	}

	/// <summary>Places its controls in rows of a set height down the current area.</summary>
	public static class GUILayout
	{
		const float altoFila = 30;
		static float siguienteFila;
		public static void BeginArea(Rect screenRect)
		{
			GUI.area = screenRect;
			siguienteFila = 0;
		}
		public static void EndArea()
		{
			GUI.area = new Rect();
		}
		public static bool Button(string text)
		{
			GUI.texts.Add(text);
			return GUI.Pulsado(Fila());
		}
		public static void Label(string text)
		{
			GUI.texts.Add(text);
			Fila();
		}
		static Rect Fila()
		{
			siguienteFila += altoFila;
			return new Rect(0, siguienteFila - altoFila, GUI.area.width, altoFila);
		}
	}
}
