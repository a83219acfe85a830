// Stand-in for Unity 4's immediate-mode GUI: what a frame draws is recorded for the host to read
// back, and a host click at a screen point makes the first button under it return true.
namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;

		private static Rect ToScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		private static Rect Draw(string kind, Rect position, string text, Texture texture)
		{
			Rect screen = ToScreen(position);
			Host.drawn.Add(new Drawn(kind, text, screen, texture));
			return screen;
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("Box", position, text, style.normal.background);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, text, style.normal.background);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect screen = Draw("Button", position, text, style.normal.background);
			if (Host.click != null && screen.Contains(Host.click.Value.x, Host.click.Value.y))
			{
				Host.click = null;
				return true;
			}
			return false;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("Texture", position, null, image);
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	/// <summary>One thing a frame's GUI drew, with its rect in screen pixels.</summary>
	public class Drawn
	{
		public readonly string kind;
		public readonly string text;
		public readonly Rect rect;
		public readonly Texture texture;

		public Drawn(string kind, string text, Rect rect, Texture texture)
		{
			this.kind = kind;
			this.text = text;
			this.rect = rect;
			this.texture = texture;
		}

		public override string ToString()
		{
			return kind + " " + rect + (string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\"") + (texture == null ? "" : " [" + texture.name + "]");
		}
	}
}
