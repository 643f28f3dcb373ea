// Stand-in for the Unity engine, not the engine itself: the scene and the frame loop, in their
// plainest form. Engine is the host's side of the stand-in: it says how each scene is made and
// drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double resumeAt;
			public int frame;
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static double time;
		internal static int frame, levelToLoad = -1;

		/// <summary>Builds each scene by its level number; Application.LoadLevel calls it.</summary>
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

		/// <summary>The keys pressed down in the next frame.</summary>
		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();

		/// <summary>The fingers on the screen in the next frame.</summary>
		public static readonly List<Touch> Touches = new List<Touch>();

		/// <summary>Set once Application.Quit is called.</summary>
		public static bool QuitCalled { get; internal set; }

		/// <summary>Every live object of the scene, each root followed by its children.</summary>
		public static IEnumerable<GameObject> Objects
		{
			get { return roots.ToList().SelectMany(raiz => Tree(raiz.transform)); }
		}

		/// <summary>Takes the object out of the scene, as an asset that Instantiate copies from.</summary>
		public static GameObject Asset(GameObject objeto)
		{
			roots.Remove(objeto);
			return objeto;
		}

		/// <summary>Empties the scene and restarts the clock, for a new run.</summary>
		public static void Reset()
		{
			roots.Clear(); kept.Clear(); destroyed.Clear(); coroutines.Clear(); Scenes.Clear(); KeysDown.Clear(); Touches.Clear();
			time = 0; frame = 0; levelToLoad = -1;
			Time.timeScale = 1;
			Application.loadedLevel = -1;
			QuitCalled = false;
		}

		/// <summary>
		/// One frame: Awake and Start for the components not yet started, Update for all, due coroutines,
		/// OnGUI; then the destroyed objects leave, the game clock moves on by deltaTime × timeScale and a
		/// level asked for is loaded.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			frame++;
			List<MonoBehaviour> comportamentos = Live().ToList();
			foreach (MonoBehaviour c in comportamentos)
				if (IsLive(c) && !c.started)
				{
					Awake(c);
					c.started = true;
					Call(c, "Start");
				}
			foreach (MonoBehaviour c in comportamentos)
				if (IsLive(c))
					Call(c, "Update");
			foreach (Coroutine rotina in coroutines.ToList())
				if (rotina.frame < frame && time >= rotina.resumeAt && IsLive(rotina.owner))
				{
					coroutines.Remove(rotina);
					Resume(rotina);
				}
			foreach (MonoBehaviour c in comportamentos)
				if (IsLive(c))
					Call(c, "OnGUI");

			foreach (GameObject objeto in destroyed)
				Remove(objeto);
			destroyed.Clear();
			KeysDown.Clear();
			Touches.Clear();
			time += deltaTime * Time.timeScale;
			if (levelToLoad >= 0)
			{
				foreach (GameObject raiz in roots.Where(raiz => !kept.Contains(raiz)).ToList())
					Remove(raiz);
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
				Scenes[Application.loadedLevel]();
			}
			coroutines.RemoveAll(rotina => rotina.owner.gameObject.destroyed);
		}

		/// <summary>Runs the coroutine to its next yield and schedules the rest.</summary>
		internal static void Resume(Coroutine rotina)
		{
			if (!rotina.routine.MoveNext())
				return;
			WaitForSeconds espera = rotina.routine.Current as WaitForSeconds;
			rotina.resumeAt = time + (espera == null ? 0 : espera.seconds);
			rotina.frame = frame;
			coroutines.Add(rotina);
		}

		/// <summary>Awake for the components of a live, active object and its children.</summary>
		internal static void Wake(GameObject objeto)
		{
			if (!roots.Contains(objeto.transform.root.gameObject))
				return;
			foreach (MonoBehaviour c in Tree(objeto.transform).Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				Awake(c);
		}

		static void Awake(MonoBehaviour c)
		{
			if (c.awoken)
				return;
			c.awoken = true;
			Call(c, "Awake");
		}

		static IEnumerable<GameObject> Tree(Transform raiz)
		{
			return new[] { raiz.gameObject }.Concat(raiz.children.ToList().SelectMany(Tree));
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		static bool IsLive(MonoBehaviour c)
		{
			return !c.gameObject.destroyed && c.gameObject.activeInHierarchy;
		}

		static void Remove(GameObject objeto)
		{
			if (objeto.destroyed)
				return;
			if (objeto.transform.parent != null)
				objeto.transform.parent.children.Remove(objeto.transform);
			roots.Remove(objeto);
			kept.Remove(objeto);
			foreach (GameObject o in Tree(objeto.transform))
				o.destroyed = true;
		}

		/// <summary>Calls the method of that name, public or not, if the component's class has one.</summary>
		internal static void Call(Component c, string metodo)
		{
			MethodInfo info = c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				if (info != null)
					info.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
