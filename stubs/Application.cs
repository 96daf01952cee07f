// Stand-in for the Unity engine's application, time, settings and log (not Unity's code), and for
// the device members the scripts call (Handheld, AndroidJavaClass, AndroidJavaObject), which only
// let the code run.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, WindowsEditor, Android, IPhonePlayer }

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>Set by the host: an editor unless told otherwise.</summary>
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

		/// <summary>Loads a scene of the build list at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.levelToLoad = index;
		public static void Quit()
		{
			Engine.Log("quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Time
	{
		/// <summary>Game time: the sum of every frame's deltaTime.</summary>
		public static float time => (float)Engine.time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Settings kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
	}

	public enum AndroidActivityIndicatorStyle { DontShow, Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public class AndroidJavaClass { }

	public class AndroidJavaObject { }
}
