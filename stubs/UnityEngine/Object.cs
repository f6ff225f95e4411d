// Stand-in for the Unity engine: objects, components and scripts. No rendering, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool alive
		{
			get { return !destroyed; }
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj)
				Engine.destroys.Add(new Engine.Pending { target = obj, at = Engine.now + t });
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Makes an empty object with only a name and a place. Unity copies the original with
			// all its components.
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject o in Engine.objects)
				foreach (Component c in o.components)
					if (c.alive && type.IsInstanceOfType(c))
						return c;
			return null;
		}

		public static implicit operator bool(Object o)
		{
			return !(o is null) && o.alive;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object ? this == (Object)o : o == null && !alive;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.alive && o.name == name);
		}

		public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public Light light { get { return (Light)GetComponent(typeof(Light)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		public ParticleSystem particleSystem { get { return (ParticleSystem)GetComponent(typeof(ParticleSystem)); } }

		// A built-in part is made on first use; a script is only found.
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			if (typeof(MonoBehaviour).IsAssignableFrom(type))
				return null;
			// Unity gives null for a missing component instead.
			return Add((Component)Activator.CreateInstance(type));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		private Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).Call(methodName, value))
					received = true;
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}

		// For the host: the object's place and what is set on its built-in parts.
		public override string ToString()
		{
			string line = name + " " + transform;
			foreach (Component c in components)
				if (!(c is Transform || c is MonoBehaviour))
					line += ", " + c;
			return line;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool alive
		{
			get { return !destroyed && gameObject.alive; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public override string ToString()
		{
			return GetType().Name.ToLowerInvariant() + (enabled ? " on" : " off");
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			Call(methodName, null);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.Stop(this, methodName);
		}

		// Calls a method of this script by name, as the engine does for its messages; one that
		// returns IEnumerator runs as a coroutine. False when the script has no such method.
		internal bool Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try
			{
				object result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
				if (result is IEnumerator)
					Engine.Run(this, methodName, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Engine.Report(this, e.InnerException);
			}
			return true;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored. Unity adds the required component along with the script.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	// There is no parenting, so a local value is the world value.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Quaternion localRotation
		{
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-(float)(Math.Atan2(d.y, flat) * Mathf.Rad2Deg), (float)(Math.Atan2(d.x, d.z) * Mathf.Rad2Deg), 0);
		}

		public override string ToString()
		{
			return "at " + position + " turned " + rotation.eulerAngles;
		}
	}
}
