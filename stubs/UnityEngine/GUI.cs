// A stand-in for the Unity engine, not Unity itself: the immediate-mode GUI, the screen and the mouse button.
// Nothing is drawn: each pass records what it would draw, and a click that the host hands in goes to the first button under it.
using System.Collections.Generic;

namespace UnityEngine {
	public class GUISkin : Object {
	}

	public static class GUI {
		public static GUISkin skin;
		public static bool clicked;
		public static float clickX;
		public static float clickY;
		public static List<string> drawn = new List<string>();

		public static bool Button (Rect position, string text, string style) {
			drawn.Add("Button " + style + " " + position);
			if (!clicked || clickX < position.x || clickX >= position.x + position.width || clickY < position.y || clickY >= position.y + position.height) {
				return false;
			}
			clicked = false;
			return true;
		}

		public static void Label (Rect position, string text) {
			drawn.Add("Label \"" + text + "\" " + position);
		}

		public static void Box (Rect position, string text, string style) {
			drawn.Add("Box " + style + " " + position);
		}
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input {
		public static bool mouseButtonHeld;

		/// <summary>
		/// Only button 0 can read as held; Unity reports buttons 1 and 2 too.
		/// </summary>
		public static bool GetMouseButton (int button) {
			return button == 0 && mouseButtonHeld;
		}
	}
}
