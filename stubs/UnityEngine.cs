// Stand-in for the Unity engine: what the scripts call, and Time.Frame, one frame of the player loop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 operator *(float d, Vector3 v) => new Vector3(d * v.x, d * v.y, d * v.z);
		public static Vector3 operator *(Vector3 v, float d) => d * v;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => (float)(min + (max - min) * (random.Next(int.MaxValue) / (int.MaxValue - 1.0)));
	}

	public static class Input
	{
		/// <summary>
		/// Always 0 here, unlike Unity, which reads the configured input axis.
		/// </summary>
		public static float GetAxis(string axisName) => 0;
	}

	public static class Time
	{
		public static float time, deltaTime = 1 / 60f;

		public static void Frame()
		{
			time += deltaTime;
			foreach (var g in GameObject.scene.Where(g => g.active).ToList())
				foreach (var c in g.parts)
				{
					if (!c.started)
						Object.Send(c, "Start");
					c.started = true;
					Object.Send(c, "Update");
				}
			GameObject.scene.RemoveAll(g => g.dieAt <= time);
		}
	}

	public class Object
	{
		public string name;

		GameObject Owner => this as GameObject ?? ((Component)this).gameObject;

		internal static void Send(Component c, string message) => c.GetType().GetMethod(message)?.Invoke(c, null);

		public static implicit operator bool(Object o) => o != null && GameObject.scene.Contains(o.Owner);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var o = original.Owner;
			var g = new GameObject(o.name) { tag = o.tag };
			g.parts = o.parts.Select(c => (Component)c.MemberwiseClone()).ToList();
			g.parts.ForEach(c => (c.gameObject, c.started) = (g, false));
			g.transform.position = position;
			g.parts.ForEach(c => Send(c, "Awake"));
			return (T)(object)(original is GameObject ? g : g.parts[o.parts.IndexOf(original as Component)]);
		}

		public static void Destroy(Object obj, float t = 0) => obj.Owner.dieAt = System.Math.Min(obj.Owner.dieAt, Time.time + t);
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> parts = new List<Component>();
		internal bool active = true;
		internal float dieAt = float.PositiveInfinity;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform => (Transform)parts[0];

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			parts.Add(c);
			if (active)
				Send(c, "Awake");
			return c;
		}

		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.active && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// The relativeTo argument is ignored here and the move is always in world space, unlike
		/// Unity, which converts the translation into that transform's local space.
		/// </summary>
		public void Translate(Vector3 translation, Transform relativeTo) => position += translation;
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => System.Console.WriteLine(message);
	}

	public class Camera : Component
	{
		/// <summary>
		/// Returns the first Camera in the scene whatever its tag, unlike Unity, which looks for an
		/// enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => GameObject.scene.SelectMany(g => g.parts).OfType<Camera>().FirstOrDefault();
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class GUIText : Component { }
	public class AudioSource : Component { }
	public class AudioClip : Object { }
}
