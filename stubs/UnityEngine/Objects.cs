// Stand-in for Unity's scene objects and components (Object, GameObject, Component, MonoBehaviour,
// Transform, Camera, Animation, AudioSource, AudioClip, AudioListener, Texture2D): the members the game's
// scripts call, and AddComponent for the host that builds a scene. Nothing is drawn or heard; sounds,
// music and animations are told in Engine.happened.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
	}

	/// <summary>
	/// Keeps its rotation as Euler angles from 0 to 360; the game only turns about z.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angles;

		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler(angles.x, angles.y, angles.z); }
			set { eulerAngles = value.eulerAngles; }
		}

		public Vector3 right => new Vector3(System.MathF.Cos(angles.z / Mathf.Rad2Deg), System.MathF.Sin(angles.z / Mathf.Rad2Deg), 0);

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = angles + eulers;
		}

		static float Wrap(float angle) => (angle % 360 + 360) % 360;
	}

	/// <summary>
	/// An orthographic camera of size 5 looking at the world origin, which is the screen centre.
	/// </summary>
	public class Camera : Component
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(Screen.width / 2f + position.x * Screen.height / 10f, Screen.height / 2f + position.y * Screen.height / 10f, position.z);

		public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
	}

	public class Animation : Component
	{
		public bool Play(string animation)
		{
			Engine.happened.Add(gameObject.name + " plays animation " + animation);
			return true;
		}
	}

	public class AudioSource : Component
	{
		float level = 1;

		public float volume
		{
			get { return level; }
			set { level = value; Engine.happened.Add(gameObject.name + " volume " + value); }
		}

		public void PlayOneShot(AudioClip clip) => Engine.happened.Add(gameObject.name + " plays " + clip.name);

		public void Stop() => Engine.happened.Add(gameObject.name + " stops");
	}

	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture2D : Object
	{
	}
}
