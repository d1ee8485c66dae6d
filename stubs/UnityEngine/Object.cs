// A stand-in for the Unity engine, not Unity itself: the objects of one scene and their components,
// with the members that the scripts call and what the host (example/) needs to run them. No rendering, physics or sound.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removes a GameObject from the scene at once, whereas Unity waits until after the current
		/// Update loop; a component passed here is left in place, unlike in Unity.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject.scene.Remove(obj as GameObject);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in source.components) {
				if (component is Transform) continue;
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			scene.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public static GameObject Find (string name) {
			return scene.Find(o => o.name == name);
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent (Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		// Calls the method of that name, if it has one, on each component of the object.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null) {
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return (AudioSource)GetComponent(typeof(AudioSource)); }
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Vector3 angles = rotation.eulerAngles;
			rotation.eulerAngles = new Vector3((angles.x + xAngle) % 360, (angles.y + yAngle) % 360, (angles.z + zAngle) % 360);
		}
	}

	public class Camera : Component {
		// The first camera in the scene.
		public static Camera main {
			// Any Camera component counts here, whereas Unity returns the first enabled camera
			// tagged MainCamera.
			get {
				foreach (GameObject o in GameObject.scene) {
					Component camera = o.GetComponent(typeof(Camera));
					if (camera != null) return (Camera)camera;
				}
				return null;
			}
		}
	}

	public class AudioSource : Component {
		public bool mute;
		public bool isPlaying;

		/// <summary>
		/// isPlaying then stays true here; Unity clears it when the clip ends.
		/// </summary>
		public void Play () {
			isPlaying = true;
		}
	}
}
