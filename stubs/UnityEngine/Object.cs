// Stand-in for the game engine (UnityEngine): objects, components and behaviours, with only the
// members that the game's scripts call. It is not the engine: no scene files, physics or rendering.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False when null or destroyed, as the engine's objects test.
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		// Clones a GameObject, or the GameObject of a component, with all its components and their
		// field values; the clone is named original + "(Clone)", placed, and woken.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.components.Clear();
			foreach (Component c in source.components)
			{
				Component k = c.Copy();
				k.gameObject = copy;
				k.started = false;
				copy.components.Add(k);
				if (k is Transform)
					copy.transform = (Transform)k;
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in copy.components.ToArray())
				Engine.Send(c, "Awake", null);
			return original is Component ? copy.GetComponent(original.GetType()) : copy;
		}

		public static void Destroy(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null)
			{
				Engine.objects.Remove(go);
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			o.destroyed = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		readonly bool asset;
		bool active = true;

		public GameObject(string name) : this(name, false)
		{
		}

		GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			transform = AddComponent<Transform>();
			if (!asset)
				Engine.objects.Add(this);
		}

		// A prefab template made by the host: an asset, so it is not in the scene and does not run;
		// its clones do.
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, true);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null)
					AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (!asset)
				Engine.Send(c, "Awake", null);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		// Calls the named method on each component that has it, with the value if it takes one.
		public void SendMessage(string methodName, object value = null)
		{
			if (active)
				foreach (Component c in components.ToArray())
					Engine.Send(c, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Later(methodName, time)).invoked = methodName;
		}

		// Whether a call that Invoke queued to the method is still waiting.
		public bool IsInvoking(string methodName)
		{
			return Engine.routines.Exists(c => c.owner == this && c.invoked == methodName);
		}

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName, null);
		}

		// Runs the routine to its first yield now, and on from there in the frames that follow.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (Engine.Step(c))
				Engine.routines.Add(c);
			return c;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string invoked;
		internal float until;
		internal int frame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localEulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 up
		{
			get { return rotation * new Vector3(0, 1, 0); }
		}

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			return position + rotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
		}
	}
}
