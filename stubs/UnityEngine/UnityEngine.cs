// A plain stand-in for the Unity engine and for the Android side that shows ads and the share
// sheet: only the members the menu calls, state in static fields that the host sets, and one
// printed line for each thing the engine would show or do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object { public string name; }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class GameObject : Object { }
	public class GUIStyle { }
	public class GUISkin : Object { public GUIStyle[] customStyles; }

	public class MonoBehaviour
	{
		public AudioSource audio = new AudioSource();
		/// <summary>
		/// Runs the routine only up to its first yield and never resumes it, whereas Unity keeps
		/// stepping a coroutine each frame until it ends.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => routine.MoveNext();
	}

	public class AudioSource
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"PlayOneShot {clip?.name} {volumeScale * AudioListener.volume}");
	}

	public static class AudioListener { public static float volume = 1; }

	public record struct Vector3(float x, float y, float z);

	public record struct Rect(float x, float y, float width, float height)
	{
		public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public static class Screen { public static int width, height; }

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void LoadLevel(int index) => Console.WriteLine($"LoadLevel {index}");
		public static void OpenURL(string url) => Console.WriteLine($"OpenURL {url}");
		public static void Quit() => Console.WriteLine("Quit");
	}

	// Settings live in memory and Save writes them beside the program, so they outlive a run.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> prefs;
		static Dictionary<string, string> Prefs => prefs ??= File.Exists(file) ? File.ReadLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new();
		public static string GetString(string key) => Prefs.GetValueOrDefault(key, "");
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static void Save() => File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
	}

	public enum KeyCode { None, Escape }

	// mousePosition counts pixels from the bottom-left; the key and button 0 hold for one frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static KeyCode key;
		public static bool GetKeyDown(KeyCode code) => key == code;
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"DrawTexture {image?.name} {position}");
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name);
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, $"\"{text}\"");

		// GUI coordinates count from the top-left.
		static bool Button(Rect position, string label)
		{
			Console.WriteLine($"Button {label} {position}");
			return Input.GetMouseButton(0) && position.Contains(Input.mousePosition with { y = Screen.height - Input.mousePosition.y });
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Finds only a PNG file in a Resources folder beside the program, unlike Unity, which
		/// loads assets built into the game.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle? style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator() => Console.WriteLine($"StartActivityIndicator {style}");
	}

	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }

	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args) => Console.WriteLine($"Android {methodName}");
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		/// <summary>
		/// Returns a new, empty T whatever the field name, where Unity reads the named static field
		/// of the Java class.
		/// </summary>
		public T GetStatic<T>(string fieldName) where T : new() => new T();
	}
}
