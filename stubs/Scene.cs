// Stand-in for the Unity engine's player loop and its services (Time, Screen, Application, Physics,
// Input, GUI). Scene is the host's part: it holds the GameObjects, runs them one frame at a time,
// and takes the touches, clicks and contacts that a player and the physics engine would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Scene
	{
		public static Scene current;

		public readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// The fingers on the screen, in screen pixels with the origin bottom left.
		/// </summary>
		public readonly List<Touch> touches = new List<Touch>();

		/// <summary>
		/// One click for the next OnGUI pass, in GUI coordinates (origin top left).
		/// </summary>
		public Vector2? click;

		/// <summary>
		/// The labels of the boxes and buttons drawn in the last OnGUI pass.
		/// </summary>
		public readonly List<string> shown = new List<string>();

		/// <summary>
		/// The clips played with AudioSource.PlayClipAtPoint.
		/// </summary>
		public readonly List<AudioClip> sounds = new List<AudioClip>();

		public int loadedLevel = -1;

		public float step = 0.02F;

		int frame;

		readonly List<Routine> routines = new List<Routine>();

		readonly List<Object> doomed = new List<Object>();

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
			public int frame;
		}

		public Scene()
		{
			current = this;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
		}

		/// <summary>
		/// One frame: Awake, then Start, for behaviours that have not had them, Update, the coroutines
		/// that are due, OnGUI, then the destructions asked for.
		/// </summary>
		public void Step()
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.awoken && Runs(b)) {
					b.awoken = true;
					Send(b, "Awake");
				}
			}
			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.started && Runs(b)) {
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && Runs(b)) {
					Send(b, "Update");
				}
			}
			foreach (Routine r in routines.ToList()) {
				if (!r.owner || !Live(r.owner.gameObject)) {
					routines.Remove(r);
				}
				else if (r.frame < frame && Time.time >= r.wake - 1e-4F && !Resume(r)) {
					routines.Remove(r);
				}
			}
			shown.Clear();
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && Runs(b)) {
					Send(b, "OnGUI");
				}
			}
			click = null;
			foreach (Object o in doomed) {
				if (o is Component c) {
					c.gameObject.components.Remove(c);
				}
				foreach (GameObject g in o is GameObject root ? objects.Where(g => g.transform.Under(root.transform)).ToList() : new List<GameObject>()) {
					objects.Remove(g);
					g.destroyed = true;
					g.components.ForEach(k => k.destroyed = true);
				}
				o.destroyed = true;
			}
			doomed.Clear();
		}

		public void Steps(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4F; t += step) {
				Step();
			}
		}

		/// <summary>
		/// A contact of two bodies: each gets OnCollisionEnter with the other.
		/// </summary>
		public void Collide(GameObject a, GameObject b)
		{
			Deliver(a, "OnCollisionEnter", new Collision { gameObject = b });
			Deliver(b, "OnCollisionEnter", new Collision { gameObject = a });
		}

		/// <summary>
		/// The other object's collider in a trigger: OnTriggerEnter, OnTriggerStay or OnTriggerExit.
		/// </summary>
		public void Trigger(GameObject trigger, GameObject other, string message = "OnTriggerStay")
		{
			Deliver(trigger, message, other.GetComponent<Collider>());
		}

		void Deliver(GameObject o, string message, object argument)
		{
			if (Live(o)) {
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) {
					Send(b, message, argument);
				}
			}
		}

		List<MonoBehaviour> Behaviours() => objects.Where(Live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.active;

		static bool Live(GameObject o)
		{
			for (Transform t = o.transform; t != null; t = t.parent) {
				if (t.gameObject.prefab) {
					return false;
				}
			}
			return o.active && !o.destroyed;
		}

		/// <summary>
		/// Messages are found by name, public or not; one that returns IEnumerator runs as a coroutine.
		/// </summary>
		void Send(MonoBehaviour b, string message, params object[] arguments)
		{
			if (!messages.TryGetValue((b.GetType(), message), out MethodInfo m)) {
				messages[(b.GetType(), message)] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m != null && m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine) {
				b.StartCoroutine(routine);
			}
		}

		/// <summary>
		/// Runs the body at once up to its first yield; the rest waits in scaled time.
		/// </summary>
		internal void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Resume(r)) {
				routines.Add(r);
			}
		}

		bool Resume(Routine r)
		{
			if (!r.body.MoveNext()) {
				return false;
			}
			r.wake = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			r.frame = frame;
			return true;
		}

		internal Object Copy(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject root = original as GameObject ?? ((Component) original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			List<GameObject> made = new List<GameObject>();
			foreach (GameObject o in objects.Where(g => g.transform.Under(root.transform)).ToList()) {
				GameObject copy = new GameObject(o.name) { tag = o.tag, active = o.active };
				copy.transform.position = o.transform.position - root.transform.position + position;
				copy.transform.rotation = o == root ? rotation : o.transform.rotation;
				copy.transform.parent = o == root ? null : o.transform.parent;
				copies[o] = copy;
				copies[o.transform] = copy.transform;
				foreach (Component c in o.components.Where(c => !(c is Transform))) {
					Component k = (Component) c.Clone();
					k.gameObject = copy;
					if (k is MonoBehaviour m) {
						m.awoken = m.started = false;
					}
					copy.components.Add(k);
					copies[c] = k;
				}
				made.Add(copy);
			}
			// References inside the copied objects point at the copies, as in the engine.
			foreach (Component k in made.SelectMany(g => g.components)) {
				for (Type t = k.GetType(); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (f.GetValue(k) is Object v && copies.TryGetValue(v, out Object c)) {
							f.SetValue(k, c);
						}
					}
				}
			}
			return copies[original];
		}

		internal void Destroy(Object o) => doomed.Add(o);
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1100, height = 900;
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Scene.current.loadedLevel = index;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81F, 0);
	}

	public enum TouchPhase { Began, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		public static int touchCount => Scene.current.touches.Count;

		public static Touch GetTouch(int index) => Scene.current.touches[index];
	}

	/// <summary>
	/// Nothing is drawn: boxes and buttons record their labels, and a button returns true for the
	/// click that falls on it, the first one drawn there taking it.
	/// </summary>
	public static class GUI
	{
		public static void Box(Rect position, string text, GUIStyle style) => Scene.current.shown.Add(text);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Scene scene = Scene.current;
			scene.shown.Add(text);
			if (scene.click is Vector2 c && position.Contains(c)) {
				scene.click = null;
				return true;
			}
			return false;
		}
	}
}
