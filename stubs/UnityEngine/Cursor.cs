// Stand-in for Unity's Cursor: remembers the cursor texture set last.
namespace UnityEngine
{
	public static class Cursor
	{
		public static Texture2D current { get; internal set; }

		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
		{
			current = texture;
		}
	}
}
