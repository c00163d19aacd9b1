// Stand-in for the Unity engine, not on these machines: only the members that the scripts, the
// example and the tests call. The host does the engine's part: Start, Update, the keys down.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component { }

	public class GameObject {
		readonly List<Component> components = new List<Component> ();
		public Transform transform { get; } = new Transform ();
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.Find (c => c is T) as T;

		// Calls the named method, private too, on each component that has it.
		public void SendMessage (string methodName) {
			foreach (var c in components.ToArray ())
				c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
		}
	}

	public class Transform { public Vector3 localPosition; }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}

	public class WheelCollider { public float suspensionDistance; }

	// Kept in memory.
	public static class PlayerPrefs {
		static readonly Dictionary<string, float> prefs = new Dictionary<string, float> ();
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static float GetFloat (string key, float defaultValue = 0) => prefs.TryGetValue (key, out var value) ? value : defaultValue;
		public static int GetInt (string key) => (int) GetFloat (key);
	}

	// Missing art: a blank placeholder.
	public class AudioClip { }

	// No sound device: Play only marks it playing.
	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public enum KeyCode { None, H }

	public static class Input {
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		public static bool GetKeyDown (KeyCode key) => keysDown.Contains (key);
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class TooltipAttribute : Attribute { public TooltipAttribute (string tooltip) { } }
}
