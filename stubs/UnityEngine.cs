// A plain stand-in of the Unity engine, not the engine: only the members that the game's scripts,
// the OUYA input replacement and the example call, each doing what the scripts expect of it, with
// the state it changes left readable. Its Input stands in for the controller device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		public Transform transform;
		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>
		/// Turns the direction about the vertical axis by eulerAngles.y degrees, as Unity does.
		/// </summary>
		public Vector3 TransformDirection(Vector3 direction)
		{
			double angle = eulerAngles.y * Math.PI / 180;
			float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
			return new Vector3(direction.x * cos + direction.z * sin, direction.y, direction.z * cos - direction.x * sin);
		}
	}

	/// <summary>
	/// A box of the given size around its transform's position; every collider made counts for Physics.
	/// </summary>
	public class Collider : Component
	{
		public static List<Collider> all = new List<Collider>();
		public Vector3 size = new Vector3(1, 1, 1);

		public Collider()
		{
			all.Add(this);
		}
	}

	public struct RaycastHit
	{
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest hit in front of the origin on a collider that is neither destroyed nor hidden;
		/// a box that holds the origin is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			float nearest = float.PositiveInfinity;
			foreach (Collider collider in Collider.all)
			{
				if (collider.gameObject.destroyed || !collider.gameObject.activeSelf)
				{
					continue;
				}
				// Where the ray enters and leaves the box along each axis, as multiples of direction.
				float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float low = (collider.transform.position[i] - collider.size[i] / 2 - origin[i]) / direction[i];
					float high = (collider.transform.position[i] + collider.size[i] / 2 - origin[i]) / direction[i];
					enter = Math.Max(enter, Math.Min(low, high));
					leave = Math.Min(leave, Math.Max(low, high));
				}
				if (enter > 0 && enter <= leave && enter < nearest)
				{
					nearest = enter;
				}
			}
			hitInfo = new RaycastHit();
			hitInfo.distance = nearest * direction.magnitude;
			return nearest < float.PositiveInfinity;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Animation : Component
	{
		public bool isPlaying;
		/// <summary>
		/// The clip that Play(string) named; null while the default clip plays.
		/// </summary>
		public string clip;

		public void Play()
		{
			isPlaying = true;
		}

		public void Play(string animation)
		{
			clip = animation;
			isPlaying = true;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The controller device: the values of axes and the held keys, by names such as "p1 lx" and
	/// "p1 a", are set by the host.
	/// </summary>
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> keys = new HashSet<string>();
		/// <summary>
		/// The keys pressed down this frame; whoever plays the engine's part clears it between frames.
		/// </summary>
		public static HashSet<string> keysDown = new HashSet<string>();

		public static float GetAxisRaw(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetKeyDown(string name)
		{
			return keysDown.Contains(name);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y); }
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward
		{
			get { return new Vector3(0, 0, 1); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public float this[int index]
		{
			get { return index == 0 ? x : index == 1 ? y : z; }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The build index of the scene loaded last; -1 before any.
		/// </summary>
		public static int loadedBuildIndex = -1;

		public static void LoadScene(int sceneBuildIndex)
		{
			loadedBuildIndex = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
