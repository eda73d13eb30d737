// Stand-in for UnityEngine.GameObject: a named, tagged object with a transform and components.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		/// <summary>
		/// An object is active in the hierarchy only while its parents are.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return activeSelf && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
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
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Finds an active object by name, as Unity does.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (var obj in Engine.objects)
				if (obj.name == name && obj.activeInHierarchy)
					return obj;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (var obj in Engine.objects)
				if (obj.tag == tag && obj.activeInHierarchy)
					return obj;
			return null;
		}
	}
}
