// A plain stand-in for the Unity engine: what src/ calls, without rendering, physics, input, sound, scenes or
// OnDisable. Coroutines run at once; Transform keeps rotation and localEulerAngles apart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Numeric = System.Numerics.Quaternion;

namespace UnityEngine.Analytics { }

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> scene = new();
		internal static IEnumerable<Component> Active => scene.Where(o => o.activeSelf).SelectMany(o => o.components);
		/// <summary>
		/// Only non-public message methods are found here, while Unity calls Start, Update or
		/// OnEnable whatever their access.
		/// </summary>
		internal static void Call(object target, string method) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(target, null);
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var behaviour in Active.OfType<MonoBehaviour>().ToArray()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, "Update");
			}
		}
	}

	public class Object {
		public static void DontDestroyOnLoad(Object target) { }
		public static T FindObjectOfType<T>() => Engine.Active.OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new();
		public string tag;
		public readonly Transform transform = new();
		public bool activeSelf { get; private set; } = true;
		/// <summary>
		/// The name is ignored here, while Unity gives it to the object.
		/// </summary>
		public GameObject(string name) {
			transform.gameObject = this;
			Engine.scene.Add(this);
		}
		public Component AddComponent(Type type) {
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Unity runs Awake before OnEnable at this point, but this stub never calls Awake.
			if (activeSelf)
				Engine.Call(component, "OnEnable");
			return component;
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(o => o.activeSelf && o.tag == tag);
		public void SetActive(bool value) {
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
				components.ToList().ForEach(component => Engine.Call(component, "OnEnable"));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) { }
			return new Coroutine();
		}
	}

	public class Coroutine { }

	public class Transform : Component {
		public Vector3 position, localEulerAngles;
		public Quaternion rotation = new(0, 0, 0, 1);
		public void Rotate(float x, float y, float z) => localEulerAngles += new Vector3(x, y, z);
	}

	public struct Vector3(float x, float y, float z) {
		public float x = x, y = y, z = z;
		public static Vector3 zero => default;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public static float Distance(Vector3 a, Vector3 b) {
			var d = a - b;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion(float x, float y, float z, float w) {
		public float x = x, y = y, z = z, w = w;
		static Quaternion From(Numeric q) => new(q.X, q.Y, q.Z, q.W);
		public static Quaternion LookRotation(Vector3 forward) => From(Numeric.CreateFromYawPitchRoll(
			MathF.Atan2(forward.x, forward.z), MathF.Atan2(-forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z)), 0));
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			From(Numeric.Slerp(new(a.x, a.y, a.z, a.w), new(b.x, b.y, b.z, b.w), t));
	}

	public static class Time { public static float deltaTime, time; }

	public class RequireComponent : Attribute {
		/// <summary>
		/// The type is ignored here, while Unity adds the required component along with the
		/// attributed one.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animation : Component {
		string playing;
		float startTime;
		/// <summary>
		/// fadeLength is ignored and IsPlaying counts each clip as one second long, while Unity
		/// fades over fadeLength and uses the clip's own length.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) => (playing, startTime) = (animation, Time.time);
		public bool IsPlaying(string animation) => animation == playing && Time.time < startTime + 1;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new();
		public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Application {
		public static void OpenURL(string url) => Console.WriteLine("Open " + url);
	}
}
