// Stand-in voor UnityEngine's waarden en diensten: Vector2, Vector3, Rect, Color, Mathf, Random, Time, Screen,
// Application en Debug; alleen wat de scripts aanroepen. Geen echte Unity.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public static Vector3 operator -(Vector3 v) { return new Vector3(-v.x, -v.y, -v.z); }

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 punt)
		{
			return punt.x >= x && punt.x < x + width && punt.y >= y && punt.y < y + height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
	}

	public static class Random
	{
		static System.Random bron = new System.Random();

		// max telt niet mee, zoals Unity's Range voor gehele getallen
		public static int Range(int min, int max) { return bron.Next(min, max); }
	}

	public static class Time
	{
		/// <summary>
		/// In this stub deltaTime is a fixed, writable step of 0.05 seconds per frame, so "wacht 1"
		/// means 20 frames; Unity's deltaTime is read-only and measures each real frame.
		/// </summary>
		public static float deltaTime = 0.05f;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, while Unity reports the actual window size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		public static bool isEditor = false;
		public static bool isWebPlayer = false;
		public static string dataPath = AppContext.BaseDirectory.TrimEnd('/');	// zonder scheidingsteken aan het eind, zoals in Unity

		public static void LoadLevel(int level) { Motor.teLadenLevel = level; }
		public static void Quit() { Motor.Gestopt = true; }
		public static void OpenURL(string adres) { Motor.Uitvoer.WriteLine("OpenURL: " + adres); }
	}

	public static class Debug
	{
		public static void LogError(object bericht) { Motor.Uitvoer.WriteLine("Fout: " + bericht); }
		public static void LogWarning(object bericht) { Motor.Uitvoer.WriteLine("Waarschuwing: " + bericht); }
	}
}
