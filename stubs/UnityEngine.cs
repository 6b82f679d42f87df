// Stand-in for the Unity engine and the Android device: it prints what they would show or do.
using System.Reflection;

namespace UnityEngine;

public class Object { public string name; }
public class Texture : Object {}
public class GUISkin : Object {}
public class AudioSource { public float volume = 1; }

public class MonoBehaviour : Object {
	public AudioSource audio = new AudioSource();
	/// <summary>
	/// Empty here, unlike Unity, where it keeps the object alive when a new scene loads.
	/// </summary>
	public static void DontDestroyOnLoad(Object target) {}
	public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
}

public static class PlayerPrefs {
	static readonly Dictionary<string, int> prefs = new();
	public static bool HasKey(string key) => prefs.ContainsKey(key);
	public static int GetInt(string key) => prefs.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => prefs[key] = value;
}

public static class Application {
	public static void LoadLevel(string name) => Console.WriteLine("load " + name);
	public static void OpenURL(string url) => Console.WriteLine("open " + url);
}

public static class Resources {
	/// <summary>
	/// Gives a GUISkin named by the path for any path, unlike Unity, which returns null when no
	/// asset is found there.
	/// </summary>
	public static Object Load(string path) => new GUISkin { name = path };
}

public class AndroidJavaObject(string path) : IDisposable {
	public T GetStatic<T>(string field) => (T)(object)new AndroidJavaObject(path + "." + field);
	public void Call(string method, params object[] args) => Console.WriteLine($"{path}.{method}({string.Join(", ", args)})");
	public T Call<T>(string method, params object[] args) { Call(method, args); return default; }
	public void Dispose() {}
}
public class AndroidJavaClass(string className) : AndroidJavaObject(className);

public record struct Rect(float x, float y, float width, float height) {
	public override string ToString() => $"{x} {y} {width} {height}";
}

public static class Screen { public static int width = 480, height = 800; }

public static class GUI {
	public static GUISkin skin;
	public static float tapX = -1, tapY = -1;
	public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"draw {image?.name} {position}");
	public static bool Button(Rect r, Texture image) {
		Console.WriteLine($"button {image?.name} {r}");
		return tapX >= r.x && tapX < r.x + r.width && tapY >= r.y && tapY < r.y + r.height;
	}
}
