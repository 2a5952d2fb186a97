// Stand-in for Unity's Object, GameObject, Component, Transform and MonoBehaviour: the scene is a plain list
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Rotation is ignored in this stub, while Unity applies it.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation){
			GameObject copy = original.Copy();
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Removal happens at once here, while Unity destroys after the current update loop.
		/// </summary>
		public static void Destroy(GameObject obj){
			obj.transform.parent = null;								// On le sort du parent
			obj.Remove();												// et de la scene
		}

		public static T[] FindObjectsOfType<T>() where T : Object {	// Composants des objets actifs
			List<T> found = new List<T>();
			foreach(GameObject g in GameObject.scene){
				if(g.activeInHierarchy){
					foreach(Component c in g.components){
						if(c is T t) found.Add(t);
					}
				}
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;
		bool active = true;

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value){ active = value; }

		public T GetComponent<T>() where T : Component {
			foreach(Component c in components){
				if(c is T t) return t;
			}
			return null;
		}

		/// <summary>
		/// No Awake call here, while Unity runs Awake when a script is added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Only an exact name matches here, while Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find(string name){					// Seulement les objets actifs
			foreach(GameObject g in scene){
				if(g.name == name && g.activeInHierarchy) return g;
			}
			return null;
		}

		internal GameObject Copy(){										// Copie avec enfants et composants
			GameObject copy = new GameObject(name);
			copy.active = active;
			foreach(Component c in components){
				if(c is Transform) continue;
				Component k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach(Transform child in transform.children){
				child.gameObject.Copy().transform.parent = copy.transform;
			}
			copy.transform.localPosition = transform.localPosition;
			return copy;
		}

		internal void Remove(){
			scene.Remove(this);
			foreach(Transform child in transform.children) child.gameObject.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal virtual Component Clone(){ return (Component)MemberwiseClone(); }
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			// Changing the parent keeps localPosition here, so the world position moves; Unity's
			// parent setter keeps the world position.
			set {
				if(parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null) value.children.Add(this);
			}
		}

		public Transform Find(string name){								// Parmi les enfants directs
			foreach(Transform child in children){
				if(child.gameObject.name == name) return child;
			}
			return null;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print(object message){ Console.WriteLine(message); }
	}
}
