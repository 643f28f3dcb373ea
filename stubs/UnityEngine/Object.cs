// Stand-in for the Unity engine, not the engine itself: Object, Component and MonoBehaviour with
// only the members that the game's scripts call.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Clones a GameObject with its children, components and their field values, into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copia = ((GameObject)original).Clone(null);
			copia.name = original.name + "(Clone)";
			copia.transform.position = position;
			Engine.Wake(copia);
			return copia;
		}

		/// <summary>Destroys the GameObject, with its children, at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}

		/// <summary>Keeps the object's root when another level is loaded.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			Engine.kept.Add((target as GameObject ?? ((Component)target).gameObject).transform.root.gameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool awoken, started;

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		internal Component CopyTo(GameObject owner)
		{
			Component copia = (Component)MemberwiseClone();
			copia.gameObject = owner;
			copia.awoken = copia.started = false;
			return copia;
		}
	}

	/// <summary>Awake, Start, Update and OnGUI are found by name, private ones included, and called by Engine.</summary>
	public class MonoBehaviour : Component
	{
		/// <summary>Runs the routine to its first yield at once; Engine resumes it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Coroutine { owner = this, routine = routine });
		}
	}
}
