// Stand-in for the Unity engine, not the engine itself: the value types, assets and static
// services that the game's scripts call, in their plainest form.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color red { get { return new Color { r = 1, a = 1 }; } }
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public Material material { get; set; }
	}

	public class AudioSource : Component
	{
		/// <summary>How many times the sound was played: what the host hears.</summary>
		public int playCount { get; private set; }

		public void Play() { playCount++; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		/// <summary>Game time in seconds: each frame adds its length times timeScale.</summary>
		public static float time { get { return (float)Engine.time; } }
		public static float timeScale { get; set; } = 1;
	}

	public static class Random
	{
		static readonly System.Random gerador = new System.Random();

		/// <summary>An integer from min up to max, max left out.</summary>
		public static int Range(int min, int max) { return gerador.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.KeysDown.Contains(key); }

		public static Touch[] touches { get { return Engine.Touches.ToArray(); } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;

		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.levelToLoad = index; }

		public static void Quit() { Engine.QuitCalled = true; }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle() { }

		public GUIStyle(GUIStyle other) { normal.textColor = other.normal.textColor; }
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin();
	}
}
