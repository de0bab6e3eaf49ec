// Stand-in for the Unity engine's immediate-mode GUI: OnGUI runs once a frame, Label, Button and
// TextField record what they draw; a Button is true in the frame its label is pressed (the typed
// command `gui LABEL`), a TextField returns the typed text (`type TEXT`) cut to its maxLength.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { MiddleCenter }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), focused = new GUIStyleState(),
			active = new GUIStyleState(), hover = new GUIStyleState();
		public TextAnchor alignment;
		public bool wordWrap;
	}

	public class GUISettings
	{
		public Color cursorColor;
	}

	public class GUISkin : Object
	{
		public GUISettings settings = new GUISettings();
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.TryGetValue(styleName, out GUIStyle s)) styles[styleName] = s = new GUIStyle();
			return s;
		}
	}

	public static class GUI
	{
		static GUISkin skinSet;
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };

		// What the last OnGUI drew, and what the user does in the next one.
		internal static List<string> drawn = new List<string>(), drawing = new List<string>();
		internal static string pressedButton, typedText;

		public static GUISkin skin { get { return skinSet ?? defaultSkin; } set { skinSet = value; } }
		public static Matrix4x4 matrix;

		public static void Label(Rect position, string text, GUIStyle style = null) { drawing.Add("label \"" + text + "\""); }

		public static bool Button(Rect position, string text)
		{
			drawing.Add("button \"" + text + "\"");
			if (pressedButton != text) return false;
			pressedButton = null;
			return true;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			if (typedText != null)
			{
				text = typedText.Length > maxLength ? typedText.Substring(0, maxLength) : typedText;
				typedText = null;
			}
			drawing.Add("field \"" + text + "\"");
			return text;
		}
	}
}
