// Stand-in for the Unity engine: game objects, components and the messages that the host sends them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		/// <summary>The loaded scene's objects; a new GameObject joins it, and the host clears it on a load.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		public bool active = true;
		public readonly Transform transform = new Transform();
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name) {
			return scene.FirstOrDefault(g => g.name == name);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type componentType) {
			Component component = (Component)System.Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Calls the named method, public or not, on each MonoBehaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Camera : Behaviour {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Transform {
		/// <summary>For a GUI texture, its viewport position (0..1).</summary>
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate(Vector3 axis, float angle) {
			eulerAngles = eulerAngles + axis * angle;
		}
	}
}
