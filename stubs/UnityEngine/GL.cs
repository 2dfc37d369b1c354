// Stand-in for Unity's GL, part of the renderer stand-in: the pixel matrix's mapping, and Clear.
namespace UnityEngine
{
	public static class GL
	{
		static float left, right = 1, bottom, top = 1;

		public static void LoadPixelMatrix(float left, float right, float bottom, float top)
		{
			GL.left = left;
			GL.right = right;
			GL.bottom = bottom;
			GL.top = top;
		}

		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
		{
			if (clearColor) {
				RenderTexture.active.Fill(backgroundColor);
			}
		}

		internal static float MapX(float x, Texture target)
		{
			return (x - left) / (right - left) * target.width;
		}

		internal static float MapY(float y, Texture target)
		{
			return (y - bottom) / (top - bottom) * target.height;
		}
	}
}
