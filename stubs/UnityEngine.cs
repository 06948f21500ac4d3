// Plain stand-in for the Unity engine: only what the scripts and the example call.
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2 { public float x, y; }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public enum KeyCode { P }

	public class Transform { public Vector3 position, eulerAngles; }

	public class Component { public GameObject gameObject; }

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { }

	public class GameObject
	{
		readonly List<Component> components = new();
		public Transform transform = new();
		public bool activeSelf = true;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A component without the named method is skipped silently, while Unity by default logs an
		/// error when a message finds no receiver.
		/// </summary>
		public void SendMessage(string name)
		{
			foreach (Component component in components)
				component.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
		}
	}

	public static class PlayerPrefs
	{
		const string Path = "prefs.txt"; // in the working folder, so saves outlive a run

		static Dictionary<string, float> Read() => File.Exists(Path)
			? File.ReadAllLines(Path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => float.Parse(pair[1]))
			: new();

		public static float GetFloat(string key) => Read().GetValueOrDefault(key);
		public static bool HasKey(string key) => Read().ContainsKey(key);
		public static void DeleteAll() => File.Delete(Path);

		/// <summary>
		/// Each call rewrites prefs.txt at once, while Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetFloat(string key, float value)
		{
			Dictionary<string, float> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(Path, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Time { public static float timeScale = 1f; }

	public static class AudioListener { public static bool pause; }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string Requested;
		public static void LoadScene(string name) => Requested = name;
	}
}
