// Stand-in for Unity's IMGUI: Window calls its function, Button is true when the host's click of this frame falls
// inside it (the window's offset added), Box draws nothing.
namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		static Vector2 offset;

		public static void Box(Rect position, string text)
		{
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			offset = new Vector2(clientRect.x, clientRect.y);
			try {
				func(id);
			} finally {
				offset = Vector2.zero;
			}
			return clientRect;
		}

		public static bool Button(Rect position, string text)
		{
			return PlayerLoop.click.HasValue && new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height).Contains(PlayerLoop.click.Value);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, string.Empty);
		}
	}
}
