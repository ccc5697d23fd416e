// Stand-in for the Unity engine: objects, their components and the messages sent to them by name.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class GameObject : Object
	{
		private List<Component> _components = new List<Component>();

		public Transform transform { get; private set; }
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// Unlike Unity, which runs Awake as soon as a behaviour is added to an active object, this
		/// stub only creates and attaches it; the host and tests send Awake themselves.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			_components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component c in _components)
			{
				if(c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach(Transform child in transform._children)
			{
				child.gameObject.SetActiveRecursively(state);
			}
		}

		// Calls the named method, public or private, on every MonoBehaviour of this object; the value is passed where the method takes one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach(Component c in _components.ToArray())
			{
				// A missing method is passed over silently, where Unity's SendMessage by default
				// logs an error.
				MethodInfo method = c is MonoBehaviour ? c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				if(method != null)
				{
					method.Invoke(c, method.GetParameters().Length == 1 ? new object[] { value } : null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

		public void BroadcastMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
			foreach(Transform child in transform._children)
			{
				child.BroadcastMessage(methodName);
			}
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		private Transform _parent;
		internal List<Transform> _children = new List<Transform>();

		public Vector3 position;
		public Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if(_parent != null)
				{
					_parent._children.Remove(this);
				}
				_parent = value;
				if(_parent != null)
				{
					_parent._children.Add(this);
				}
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object
	{
		private Dictionary<string, Color> _colors = new Dictionary<string, Color>();

		public void SetColor(string propertyName, Color color)
		{
			_colors[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			return _colors[propertyName];
		}
	}

	// Nothing is drawn: the emitter only keeps whether it emits.
	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
