// Stand-in for Unity's Graphics, part of the renderer stand-in: DrawTexture scales a texture (nearest pixel) into the
// active render texture, through GL.LoadPixelMatrix's mapping.
using System;

namespace UnityEngine
{
	public static class Graphics
	{
		public static void SetRenderTarget(RenderTexture rt)
		{
			RenderTexture.active = rt;
		}

		public static void DrawTexture(Rect screenRect, Texture texture)
		{
			RenderTexture target = RenderTexture.active;
			float x0 = GL.MapX(screenRect.x, target), x1 = GL.MapX(screenRect.x + screenRect.width, target);
			float y0 = GL.MapY(screenRect.y, target), y1 = GL.MapY(screenRect.y + screenRect.height, target);
			float left = Math.Min(x0, x1), bottom = Math.Min(y0, y1), w = Math.Abs(x1 - x0), h = Math.Abs(y1 - y0);
			for (int y = Math.Max(0, (int)bottom); y < Math.Min(target.height, bottom + h); y++) {
				for (int x = Math.Max(0, (int)left); x < Math.Min(target.width, left + w); x++) {
					int tx = Math.Min(texture.width - 1, (int)((x + 0.5f - left) / w * texture.width));
					int ty = Math.Min(texture.height - 1, (int)((y + 0.5f - bottom) / h * texture.height));
					target.pixels[y * target.width + x] = texture.pixels[ty * texture.width + tx];
				}
			}
		}
	}
}
