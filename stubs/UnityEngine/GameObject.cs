// Stand-in for Unity's GameObject: an active flag, a transform and components. Every GameObject made joins the player loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Type transformType = Array.Find(components, t => typeof(Transform).IsAssignableFrom(t));
			AddComponent(transformType ?? typeof(Transform));
			foreach (Type type in components) {
				if (type != transformType) {
					AddComponent(type);
				}
			}
			all.Add(this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; Unity's SetActive also sends OnEnable or OnDisable.
			active = value;
		}

		public Component AddComponent(Type type)
		{
			// Unity runs an active object's Awake inside AddComponent; here PlayerLoop's next
			// frame sends it.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}
	}
}
