// Stand-in for the Unity engine, not the engine: objects, components and behaviours, with only
// the members that the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Unity frees what the engine holds for the object; the stand-in holds nothing for it.
		/// </summary>
		public static void Destroy(Object obj)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
		}

		/// <summary>
		/// As in Unity, a new behaviour's Awake runs at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				behaviour.CallMessage("Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)(object)component;
			}
			return default(T);
		}
	}

	public class MonoBehaviour : Component
	{
		private readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>
		/// Runs the coroutine up to its first yield.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		public void StopCoroutine(string methodName)
		{
		}

		/// <summary>
		/// Calls the behaviour's own message method, such as Awake, which Unity finds by name
		/// whether it is public or private.
		/// </summary>
		internal void CallMessage(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null);
			if (method != null)
				method.Invoke(this, null);
		}
	}
}
