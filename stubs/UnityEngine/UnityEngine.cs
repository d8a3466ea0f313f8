// A plain stand-in for the Unity engine, not the engine: only the UnityEngine types and members that
// the scripts in src/ and the example start call, so that the scripts build and run without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class GameObject
	{
		// The objects of the loaded scene; the start clears it when it loads another.
		public static readonly List<GameObject> sceneObjects = new List<GameObject>();
		public string name, tag;
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; sceneObjects.Add(this); }

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// Calls the method on each component that has it; one that returns IEnumerator runs as a
		// coroutine to its end, each WaitForSeconds a real pause.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components)
			{
				var method = component.GetType().GetMethod(methodName);
				if (method == null) continue;
				var result = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine)
					while (routine.MoveNext())
						if (routine.Current is WaitForSeconds wait) Thread.Sleep((int)(wait.seconds * 1000));
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public string name => gameObject.name;
	}

	public class MonoBehaviour : Component { }

	public class GUITexture : Component
	{
		public bool enabled = true;
	}

	// A box, given by its centre and size in world space.
	public class Collider : Component
	{
		public Vector3 center, size;
	}

	public class Camera
	{
		public static Camera main;

		// The camera stands at the origin and looks along z.
		public Ray ScreenPointToRay(Vector3 point) => new Ray(new Vector3(point.x, point.y, 0), new Vector3(0, 0, 1));
	}

	public static class Physics
	{
		// The nearest box collider of an active object in the loaded scene that the ray meets within distance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (var box in GameObject.sceneObjects.Where(o => o.active).SelectMany(o => o.components).OfType<Collider>())
			{
				float[] center = { box.center.x, box.center.y, box.center.z }, size = { box.size.x, box.size.y, box.size.z };
				float near = 0, far = maxDistance;
				for (int i = 0; i < 3; i++)
				{
					float a = (center[i] - size[i] / 2 - origin[i]) / direction[i];
					float b = (center[i] + size[i] / 2 - origin[i]) / direction[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near <= far)
				{
					hitInfo.collider = box;
					maxDistance = near;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static int? buttonDown;
		public static bool GetMouseButtonDown(int button) => buttonDown == button;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) => ints[key] = value;
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
	}

	public static class Application
	{
		// The scene last asked for; the start loads it after the frame.
		public static string loadedLevelName;
		public static void LoadLevel(string name) => loadedLevelName = name;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
