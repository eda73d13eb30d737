// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		[field: NonSerialized] public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>
		/// Turning a behaviour off sends it OnDisable, as Unity does.
		/// </summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool disabling = isEnabled && !value;
				isEnabled = value;
				if (disabling && this is MonoBehaviour behaviour && behaviour.awoken && gameObject.activeInHierarchy)
					Engine.Send(behaviour, "OnDisable");
			}
		}

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		/// <summary>
		/// Stops that same enumerator only; a new one from the same method stops nothing.
		/// </summary>
		public void StopCoroutine(IEnumerator routine)
		{
			Engine.routines.RemoveAll(running => running.body == routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Routine { owner = this, method = methodName, resumeAt = Engine.time + time });
		}
	}
}
