// Stand-in for the Unity engine: what src/ calls, a frame loop and a text screen.
using System.Collections;
using System.Reflection;

namespace UnityEngine.Advertisements { }

namespace UnityEngine
{
	public class SerializeField : Attribute { }
	public class Sprite { }
	public class AsyncOperation { }
	public class WaitForSeconds (float seconds) { public float seconds = seconds; }

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		public Transform parent;
		public Transform FindChild (string name) => Engine.objects.Find (o => o.transform.parent == this && o.name == name)?.transform;
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new ();
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}
		/// <summary>
		/// Only sets the flag; Unity's SetActive also runs OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// Unity calls Awake and OnEnable on a component added to an active object; this stub calls
		/// neither.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			components.Add (new T { gameObject = this });
			return (T) components.Last ();
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) => Console.WriteLine (message);
		/// <summary>
		/// Searches inactive objects too, unlike Unity's FindObjectOfType.
		/// </summary>
		public static Component FindObjectOfType (Type type) => Engine.objects.SelectMany (o => o.components).FirstOrDefault (type.IsInstanceOfType);
		public void StopAllCoroutines () => Engine.routines.RemoveAll (r => r.owner == this);
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Engine.routines.Add ((this, routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	public class Animator : Component
	{
		public Dictionary<string, bool> bools = new ();
		public void SetBool (string name, bool value) => bools[name] = value;
		public override string ToString () => string.Join (" ", bools.Keys.Where (name => bools[name]));
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		/// <summary>
		/// Only sets isPlaying; no sound is played.
		/// </summary>
		public void Play () => isPlaying = true;
		public override string ToString () => isPlaying ? "playing" : "";
	}

	public static class Time { public static float deltaTime, timeScale = 1; }

	public static class Input { public static string key; public static bool GetKeyDown (string name) => name == key; }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only, unlike Unity, which keeps prefs between runs.
		/// </summary>
		public static Dictionary<string, int> ints = new ();
		public static bool HasKey (string key) => ints.ContainsKey (key);
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public static class Application
	{
		public static void LoadLevel (string name) => Engine.next = name;
		/// <summary>
		/// The returned operation carries no progress or done state, unlike Unity's.
		/// </summary>
		public static AsyncOperation LoadLevelAsync (string name) { LoadLevel (name); return new (); }
	}

	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new ();
		public static List<GameObject> objects = new ();
		public static List<(MonoBehaviour owner, IEnumerator body, float wake)> routines = new ();
		public static string scene, next;
		public static float time;

		static void Call (string method)
		{
			foreach (var script in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()))
				script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (script, null);
		}

		public static void Frame (float seconds, string key = null)
		{
			if (next != null) {
				objects.Clear ();
				scenes[scene = next] ();
				next = null;
				Call ("OnEnable");
				Call ("Start");
			}
			Input.key = key;
			time += Time.deltaTime = seconds * Time.timeScale;
			Call ("Update");
			foreach (var r in routines.ToList ())
				if (r.wake <= time && routines.Remove (r))
					r.owner.StartCoroutine (r.body);
		}

		public static string Screen () => string.Join ("\n", objects.Where (o => o.activeSelf).Select (o => o.name + " " + string.Join (" ", o.components)).Prepend (scene));
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public bool enabled = true;
		public float fillAmount = 1;
		public override string ToString () => (enabled ? "on " : "off ") + fillAmount;
	}

	public class Text : Component
	{
		public string text;
		public override string ToString () => '"' + text + '"';
	}

	public class Button : Component
	{
		/// <summary>
		/// Defaults to false here; Unity's Selectable starts interactable.
		/// </summary>
		public bool interactable;
		public Image image => GetComponent<Image> ();
		public override string ToString () => interactable ? "open" : "locked";
	}
}
