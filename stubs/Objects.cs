// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// MonoBehaviour and the built-in components that the scripts use). No physics and no renderer: the
// components hold the state that the scripts read and write, and Scene runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>
		/// A destroyed or missing object is false, as in the engine.
		/// </summary>
		public static implicit operator bool(Object o) => (object) o != null && !o.destroyed;

		/// <summary>
		/// Copies a GameObject with its children and components; a component's copy is returned for a
		/// component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Scene.current.Copy(original, position, rotation);

		public static void Destroy(Object obj) => Scene.current.Destroy(obj);

		internal Object Clone() => (Object) MemberwiseClone();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool active = true;

		/// <summary>
		/// Set by the host on an object made only to be copied: it and its children stay out of the
		/// frames.
		/// </summary>
		public bool prefab;

		internal readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.current.objects.Add(this);
		}

		public Animation animation => GetComponent<Animation>();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public AudioSource audio => GetComponent<AudioSource>();

		public GUITexture guiTexture => GetComponent<GUITexture>();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T) GetComponent(typeof(T));

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (GameObject child in Scene.current.objects.Where(o => o.transform.parent == transform).ToList()) {
				child.SetActiveRecursively(state);
			}
		}

		public static GameObject Find(string name) => Scene.current.objects.FirstOrDefault(o => o.name == name && o.active);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public bool active { get => gameObject.active; set => gameObject.active = value; }

		public Animation animation => gameObject.animation;

		public Rigidbody rigidbody => gameObject.rigidbody;

		public AudioSource audio => gameObject.audio;

		public GUITexture guiTexture => gameObject.guiTexture;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public enum Space { World, Self }

	/// <summary>
	/// World position and rotation. The parent is kept for activation and copies only: positions are
	/// not relative to it.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;

		public Transform parent;

		Quaternion rot = Quaternion.identity;

		public Quaternion rotation { get => rot; set => rot = value.normalized; }

		public Vector3 forward { get => rot * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }

		public Vector3 TransformDirection(Vector3 direction) => rot * direction;

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.World ? turn * rot : rot * turn;
		}

		internal bool Under(Transform root)
		{
			for (Transform t = this; t != null; t = t.parent) {
				if (t == root) {
					return true;
				}
			}
			return false;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Scene.current.Run(this, routine);
	}

	public class Camera : Behaviour { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public Texture texture;
	}

	public enum PlayMode { StopAll = 4 }

	public class Animation : Behaviour
	{
		/// <summary>
		/// The clip playing now, for the host to read.
		/// </summary>
		public string playing;

		public void Play(string animation, PlayMode mode) => playing = animation;

		public bool IsPlaying(string name) => playing == name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying;

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;

		/// <summary>
		/// There is no sound: the clip is recorded in Scene.sounds for the host.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Scene.current.sounds.Add(clip);
	}

	[Flags]
	public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public RigidbodyConstraints constraints;
	}

	public class Collider : Component { }

	/// <summary>
	/// Moves without physics: the ground is the plane y = 0, and isGrounded is true while it rests
	/// there.
	/// </summary>
	public class CharacterController : Collider
	{
		public float height = 2;

		public bool isGrounded;

		public Vector3 velocity;

		public void Move(Vector3 motion)
		{
			Vector3 before = transform.position, after = before + motion;
			isGrounded = after.y <= 0;
			if (isGrounded) {
				after.y = 0;
			}
			transform.position = after;
			velocity = Time.deltaTime > 0 ? (after - before) / Time.deltaTime : Vector3.zero;
		}
	}

	public class Collision
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class GUIStyle { }

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	/// <summary>
	/// The scripts only name it in a using alias.
	/// </summary>
	public sealed class Random { }
}
