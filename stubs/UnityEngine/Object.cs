// A plain stand-in for the Unity engine: the objects and components that the game's scripts use,
// with only the members that they call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// A copy of the original, active, with every component copied field by field; prefabs sit
		/// in the scene as inactive objects. Its scripts get Start on the next frame.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (var component in original.components)
				copy.Add(component.Clone());
			return copy;
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		/// <summary>Removes the object after t seconds of scaled time; a later call does not put off an earlier one.</summary>
		public static void Destroy(Object obj, float t)
		{
			Host.Remove((GameObject)obj, t);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool removed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			Host.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		// No parenting here, so an object is active in the hierarchy when it is active itself.
		public bool activeInHierarchy => active;

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Add(component);
			return component;
		}

		internal void Add(Component component)
		{
			component.owner = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Host.behaviours.Add(behaviour);
		}

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name)
		{
			foreach (var o in Host.objects)
				if (o.active && o.name == name)
					return o;
			return null;
		}

		/// <summary>
		/// Calls the method, public or not, on each script of this object that has it; the host
		/// delivers trigger and mouse messages this way. An inactive or removed object gets none.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!active || removed)
				return;
			foreach (var component in components.ToArray())
				if (component is MonoBehaviour behaviour)
					behaviour.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;

		public Transform transform => owner.transform;

		public string tag => owner.tag;

		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();

		internal virtual Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool Live => enabled && owner.activeSelf && !owner.removed;

		internal override Component Clone()
		{
			var copy = (MonoBehaviour)base.Clone();
			copy.started = false;
			return copy;
		}

		/// <summary>Runs the coroutine at once up to its first yield; the host resumes it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Run(this, routine);
		}

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			var arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Moves in the object's own space: a turned object moves along its own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}
}
