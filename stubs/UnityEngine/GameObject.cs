// Stand-in for the Unity engine, not the engine itself: GameObject and Transform with only the
// members that the game's scripts and the host call. Positions are world positions: no hierarchy maths.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject() : this("New Game Object") { }

		/// <summary>A new object stands at the root of the scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.roots.Add(this);
		}

		/// <summary>The first active object of the scene with that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.Objects.FirstOrDefault(objeto => objeto.name == name && objeto.activeInHierarchy);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		/// <summary>Adds the component; its Awake runs at once when the object is live in the scene.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T { gameObject = this };
			components.Add(componente);
			Engine.Wake(this);
			return componente;
		}

		/// <summary>Calls the method of that name on each of the object's scripts that has one.</summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copia = new GameObject(name) { activeSelf = activeSelf };
			copia.transform.position = transform.position;
			copia.transform.SetParent(parent);
			foreach (Component componente in components.Skip(1))
				copia.components.Add(componente.CopyTo(copia));
			foreach (Transform filho in transform.children)
				filho.gameObject.Clone(copia.transform);
			return copia;
		}
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }
		public Transform parent { get; private set; }
		public Transform root { get { return parent == null ? this : parent.root; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>The direct child with that name, active or not, or null.</summary>
		public Transform FindChild(string name) { return children.FirstOrDefault(filho => filho.gameObject.name == name); }

		/// <summary>Moves the object under parent, or to the root of the scene for null.</summary>
		public void SetParent(Transform parent)
		{
			if (this.parent != null)
				this.parent.children.Remove(this);
			else
				Engine.roots.Remove(gameObject);
			this.parent = parent;
			if (parent != null)
				parent.children.Add(this);
			else
				Engine.roots.Add(gameObject);
		}
	}
}
