// Stand-in for the Unity engine: immediate-mode GUI that records what each pass drew, and the vector and rect types.
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		/// <summary>What the current OnGUI pass drew: "box text", "label text" or "button textureName", with its rect.</summary>
		public static readonly List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>>();
		/// <summary>The host's click for this pass, in pixels with the origin at the top left.</summary>
		public static Vector2? click;

		public static void Box(Rect position, string text) {
			drawn.Add(new KeyValuePair<string, Rect>("box " + text, position));
		}

		public static void Box(Rect position, string text, GUIStyle style) {
			Box(position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			drawn.Add(new KeyValuePair<string, Rect>("label " + text, position));
		}

		public static bool Button(Rect position, Texture image) {
			drawn.Add(new KeyValuePair<string, Rect>("button " + image.name, position));
			return click.HasValue && position.Contains(click.Value);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}
}
