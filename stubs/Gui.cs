// Stand-in for the Unity engine's immediate-mode GUI, screen and input (not Unity's code). Each GUI
// call is recorded as the frame's screen; buttons answer to the clicks and touches the host gives.
// GUI rects have their origin at the top left, mouse and touch positions at the bottom left.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class GUIText : Behaviour { }

	public class GUITexture : Behaviour { }

	public static class GUI
	{
		public static GUISkin skin;

		static void Record(string kind, Rect rect, string text, GUIStyle style) =>
			Engine.Draws.Add(new Draw { Kind = kind, Rect = rect, Text = text, Style = style?.name });

		public static void DrawTexture(Rect position, Texture image) => Record("texture", position, image?.name, null);
		public static void Label(Rect position, string text, GUIStyle style) => Record("label", position, text, style);
		public static void BeginGroup(Rect position) => Record("group", position, null, null);

		/// <summary>True in the frame in which a click or a touch ends inside the rect.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("button", position, text, style);
			return Engine.Clicked(position);
		}
		public static bool Button(Rect position, string text) => Button(position, text, null);

		public static bool Button(Rect position, Texture image)
		{
			Record("button", position, image?.name, null);
			return Engine.Clicked(position);
		}

		/// <summary>True while the mouse button or a touch is held inside the rect.</summary>
		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Record("repeatbutton", position, text, style);
			return Engine.Held(position);
		}
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public enum KeyCode { Escape, X, Z }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out float value) ? value : 0;
		public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
		public static bool anyKeyDown => Engine.keysDown.Count > 0 || Engine.mouseDown;
		public static Vector3 mousePosition => Engine.mousePosition;
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;
		public static int touchCount => Engine.touches.Count;
		public static Touch GetTouch(int index) => Engine.touches[index];
	}
}
