// Stand-in for the Unity engine: what src/ and the example use, and a frame loop that plays the scene; also holds the empty DG.Tweening and UnityEngine.SceneManagement namespaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> scene = new();

		public static void Play(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
			{
				Time.deltaTime = 0.02f;
				Time.time += Time.deltaTime;
				foreach (var b in scene.ToList().Where(o => o.activeSelf).SelectMany(o => o.parts.OfType<MonoBehaviour>()))
					b.Frame();
			}
		}
	}

	public class MonoBehaviour
	{
		public bool enabled = true;
		internal GameObject gameObject;
		bool started;
		IEnumerator routine;
		float wake;
		List<(float time, string method)> invoked = new();

		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public static void print(object message) => Console.WriteLine(message);
		public void Invoke(string method, float time) => invoked.Add((Time.time + time, method));

		object Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		/// <summary>
		/// Start runs on the first frame even when the component is disabled, which Unity does not
		/// do. Only an IEnumerator returned by Start runs as a coroutine, and every yielded value
		/// must be a WaitForSeconds, whereas Unity also accepts null.
		/// </summary>
		internal void Frame()
		{
			if (!started)
			{
				started = true;
				routine = Call("Start") as IEnumerator;
			}
			if (enabled)
				Call("Update");
			foreach (var due in invoked.Where(v => v.time <= Time.time).ToList())
			{
				invoked.Remove(due);
				Call(due.method);
			}
			if (routine != null && wake <= Time.time)
				wake = routine.MoveNext() ? Time.time + ((WaitForSeconds)routine.Current).seconds : float.PositiveInfinity;
		}
	}

	public class GameObject
	{
		public static HashSet<string> tags = new() { "Untagged" };
		public string tag = "Untagged";
		public Transform transform = new();
		public bool activeSelf { get; private set; } = true;
		internal List<object> parts = new();

		public GameObject() => Engine.scene.Add(this);
		public GameObject gameObject => this;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : new()
		{
			var part = new T();
			parts.Add(part);
			if (part is MonoBehaviour b)
				b.gameObject = this;
			return part;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			tags.Contains(tag) ? Engine.scene.Where(o => o.activeSelf && o.tag == tag).ToArray() : throw new UnityException();

		public static implicit operator bool(GameObject o) => o is not null;
	}

	public class Transform
	{
		public Vector3 position, lookedAt;
		public Vector3 localPosition { get => position; set => position = value; }
		/// <summary>
		/// This only records the target's position, whereas Unity's LookAt rotates the transform.
		/// </summary>
		public void LookAt(Transform target) => lookedAt = target.position;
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

		public float sqrMagnitude => x * x + y * y + z * z;
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public static class Mathf { public const float Infinity = float.PositiveInfinity; }

	public static class Time { public static float time, deltaTime; }

	public class Rigidbody { public bool isKinematic; }

	public class MeshRenderer { public bool enabled = true; }

	public class WaitForSeconds(float seconds) { internal float seconds = seconds; }

	public class UnityException : Exception { }
}

namespace UnityEngine.SceneManagement { }

namespace DG.Tweening { }
