// A stand-in for the Unity engine, which can't be had here: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static float value => (float)source.NextDouble();
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Material
	{
		public Color color;
	}

	public class Renderer
	{
		public Material material = new Material();
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform();
		public Renderer renderer = new Renderer();
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T script = new T { gameObject = this };
			scripts.Add(script);
			return script;
		}

		// Calls the public method of that name on each script that has one, as the engine sends its messages.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in scripts)
			{
				// Unity also reaches private methods and by default logs an error when no script
				// has the method. This stub finds public methods only and skips quietly.
				var method = script.GetType().GetMethod(methodName);
				method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
}
