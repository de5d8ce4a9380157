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
		/// Destroying a GameObject calls OnDestroy of its behaviours and ends their frames and
		/// coroutines; for other objects the stand-in holds nothing to free.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
				gameObject.DestroyComponents();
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
		/// As in Unity, a new behaviour's Awake runs at once, and its Start in its first frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				behaviour.Attach();
			return component;
		}

		internal void DestroyComponents()
		{
			foreach (Component component in components)
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
					behaviour.Detach();
			}
			components.Clear();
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
		private class Routine
		{
			public IEnumerator body;
			public int frame;
			public float resumeTime;
		}

		private static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
		private static int frame;
		private static float time;

		private readonly List<Routine> coroutines = new List<Routine>();
		private bool started;

		/// <summary>
		/// Stand-in only: runs one frame of every live behaviour, step seconds after the last one.
		/// Each gets Start once before its first Update, then Update; then each coroutine whose
		/// wait is over resumes. GL keeps what this frame draws.
		/// </summary>
		public static void RunFrame(float step)
		{
			frame++;
			time += step;
			GL.drawn.Clear();
			foreach (MonoBehaviour behaviour in live.ToArray())
			{
				if (live.Contains(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					behaviour.CallMessage("Start");
				}
				if (live.Contains(behaviour))
					behaviour.CallMessage("Update");
			}
			foreach (MonoBehaviour behaviour in live.ToArray())
			{
				foreach (Routine routine in behaviour.coroutines.ToArray())
				{
					if (behaviour.coroutines.Contains(routine) && routine.frame < frame && time >= routine.resumeTime)
					{
						WWW www = routine.body.Current as WWW;
						if (www == null || www.isDone)
							behaviour.Resume(routine);
					}
				}
			}
		}

		/// <summary>
		/// Runs the coroutine up to its first yield. A yield of null waits one frame, a
		/// WaitForSeconds waits that much simulated time, and a WWW waits until it is done.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Routine coroutine = new Routine();
			coroutine.body = routine;
			coroutines.Add(coroutine);
			Resume(coroutine);
		}

		/// <summary>
		/// As in Unity, a name stops only the coroutines that were started by that name; the scripts
		/// start theirs from an IEnumerator, so there is none that this could stop.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
		}

		private void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				coroutines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame;
			routine.resumeTime = wait != null ? time + wait.seconds : time;
		}

		internal void Attach()
		{
			live.Add(this);
			CallMessage("Awake");
		}

		internal void Detach()
		{
			CallMessage("OnDestroy");
			coroutines.Clear();
			live.Remove(this);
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
