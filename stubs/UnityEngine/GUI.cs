// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle, GUIStyleState): nothing is drawn;
// each label and button is told in Engine.drawn, and a button returns true when the pointer is released
// inside it, the first button under the pointer taking the click as Unity's GUI uses the event.
using System.Globalization;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();

		// As in Unity, a style named in a GUI call is looked up in the current skin.
		public static implicit operator GUIStyle(string styleName) => System.Array.Find(GUI.skin.customStyles, s => s.name == styleName);
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void Label(Rect position, string text) => Draw("label", position, Quote(text), null);
		public static void Label(Rect position, Texture2D image) => Draw("label", position, image.name, null);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("label", position, Quote(text), style);
		public static bool Button(Rect position, Texture2D image) => Draw("button", position, image.name, null);
		public static bool Button(Rect position, string text) => Draw("button", position, Quote(text), null);
		public static bool Button(Rect position, string text, GUIStyle style) => Draw("button", position, Quote(text), style);

		static string Quote(string text) => "\"" + text.Replace("\n", "\\n") + "\"";

		static bool Draw(string kind, Rect r, string content, GUIStyle style)
		{
			string item = string.Format(CultureInfo.InvariantCulture, "{0} {1} at {2:0.#},{3:0.#} {4:0.#}x{5:0.#}", kind, content, r.x, r.y, r.width, r.height);
			if (style != null)
				item += string.Format(" style {0} color {1:0},{2:0},{3:0}", style.name, style.normal.textColor.r * 255, style.normal.textColor.g * 255, style.normal.textColor.b * 255);
			Engine.drawn.Add(item);
			// GUI rects count from the top left, Input.mousePosition from the bottom left.
			float x = Engine.pointer.x, y = Screen.height - Engine.pointer.y;
			if (kind != "button" || !Engine.up || Engine.clickUsed || x < r.x || y < r.y || x > r.x + r.width || y > r.y + r.height)
				return false;
			return Engine.clickUsed = true;
		}
	}
}
