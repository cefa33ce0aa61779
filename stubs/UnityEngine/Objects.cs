// Stand-in for the Unity 4 engine's scene objects: Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, and the collider and audio classes the game's scripts use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// == is not overloaded in this stub, so a destroyed object does not compare equal to null. In
	/// Unity it does.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Destroy takes effect at once in this stub. Unity delays destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject == null) {
				((Component)obj).gameObject.components.Remove((Component)obj);
			} else {
				gameObject.components.ForEach(component => component.destroyed = true);
				gameObject.transform.children.ToList().ForEach(child => Destroy(child.gameObject));
				gameObject.transform.parent = null;
				Engine.objects.Remove(gameObject);
			}
			Engine.invokes.RemoveAll(call => call.target.destroyed);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>Itself and its children, only those active in the hierarchy.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			if (!activeInHierarchy)
				return new Component[0];
			return components.Where(type.IsInstanceOfType)
				.Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren(type))).ToArray();
		}

		/// <summary>Active objects only.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(obj => obj.name == name && obj.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return gameObject.GetComponentsInChildren(type);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// position is a plain field here, so a parent does not move its children. In Unity, a
		/// child's world position follows its parent.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the method by name after the given seconds of scaled game time.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Engine.time + time });
		}

		public static void print(object message)
		{
			Engine.Say(message.ToString());
		}
	}

	public class CapsuleCollider : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Say(gameObject.name + " plays " + clip.name + " at volume " + volumeScale);
		}
	}

	public static class AudioListener
	{
		public static float volume {
			set { Engine.Say("volume set to " + value); }
		}
	}
}
