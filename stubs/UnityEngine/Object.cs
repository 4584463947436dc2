// Stands in for the Unity engine's objects (UnityEngine): game objects, their components, materials and
// collisions. There is no renderer and no physics simulation: the host moves things and sends the events.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(GameObject obj)
		{
			// An object already destroyed is no longer in the scene, so this does nothing.
			GameObject.Scene.Remove(obj);
		}

		/// <summary>
		/// Clones the original's whole game object, each component with its public fields, as the engine's
		/// serialization copies them, places the clone in the scene and returns its component of the original's type.
		/// </summary>
		public static Object Instantiate(Component original, Vector3 position, Quaternion rotation)
		{
			var TMP = new GameObject(original.gameObject.name);
			TMP.tag = original.gameObject.tag;
			TMP.Components.Clear();
			foreach (var Part in original.gameObject.Components)
			{
				var Copy = (Component) System.Activator.CreateInstance(Part.GetType());
				foreach (var Field in Part.GetType().GetFields())
				{
					if (!Field.IsStatic)
					{
						Field.SetValue(Copy, Field.GetValue(Part));
					}
				}
				Copy.gameObject = TMP;
				TMP.Components.Add(Copy);
			}
			TMP.transform.position = position;
			TMP.transform.rotation = rotation;
			GameObject.Scene.Add(TMP);
			return TMP.GetComponent(original.GetType());
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// The loaded scene's objects; prefabs and destroyed objects are not among them.
		/// </summary>
		public static List<GameObject> Scene = new List<GameObject>();
		public List<Component> Components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => (Transform) GetComponent(typeof(Transform));
		public Rigidbody rigidbody => (Rigidbody) GetComponent(typeof(Rigidbody));
		public Renderer renderer => (Renderer) GetComponent(typeof(Renderer));
		public Collider collider => (Collider) GetComponent(typeof(Collider));

		public Component GetComponent(System.Type type)
		{
			return Components.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return Components.Find(Part => Part.GetType().Name == type);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var TMP = new T();
			TMP.gameObject = this;
			Components.Add(TMP);
			return TMP;
		}

		/// <summary>
		/// Calls the method of that name on every component that has it, as physics and rendering events arrive.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var Part in Components.ToArray())
			{
				Engine.Call(Part, methodName, value);
			}
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.FindAll(Object => Object.tag == tag).ToArray();
		}

		public static GameObject FindWithTag(string tag)
		{
			return Scene.Find(Object => Object.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool Started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate(Vector3 translation)
		{
			// Nothing here turns an object, so its own axes are the world's.
			position = position + translation;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;

		public void AddForce(Vector3 force)
		{
			// A force over one 0.02 s physics step, on a mass of 1.
			velocity = velocity + force * 0.02f;
		}
	}

	public class Renderer : Component
	{
		public Material material;
		public Material sharedMaterial => material;
	}

	public class Collider : Component
	{
		public PhysicMaterial material;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize;
		public static Camera main => (Camera) GameObject.FindWithTag("MainCamera")?.GetComponent(typeof(Camera));

		/// <summary>
		/// An orthographic camera: the screen is 2 * orthographicSize units high, centred on the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var TMP = transform.position;
			var Width = orthographicSize * Screen.width / Screen.height;
			return new Vector3(TMP.x + (position.x * 2 / Screen.width - 1) * Width, TMP.y + (position.y * 2 / Screen.height - 1) * orthographicSize, TMP.z + position.z);
		}
	}

	public class Material : Object
	{
		public Material(string name)
		{
			this.name = name;
		}
	}

	public class PhysicMaterial : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		public float Seconds;

		public WaitForSeconds(float seconds)
		{
			Seconds = seconds;
		}
	}
}
