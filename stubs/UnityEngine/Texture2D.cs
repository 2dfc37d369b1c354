// Stand-in for Unity's Texture2D: pixels in memory; images are decoded and encoded through System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			Allocate(width, height);
		}

		/// <summary>
		/// Unlike Unity, format and mipChain are ignored.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height)
		{
		}

		public bool Resize(int width, int height)
		{
			Allocate(width, height);
			return true;
		}

		/// <summary>
		/// Does nothing here, unlike Unity's Apply, which uploads the pixels to the GPU.
		/// </summary>
		public void Apply(bool updateMipmaps = true)
		{
		}

		/// <summary>
		/// Copies the source rect of the active render texture to destX, destY of this texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
		{
			// Unity reads the screen when no render texture is active; this stub fails on null
			// instead.
			RenderTexture from = RenderTexture.active;
			for (int y = 0; y < (int)source.height; y++) {
				for (int x = 0; x < (int)source.width; x++) {
					int sx = (int)source.x + x, sy = (int)source.y + y, dx = destX + x, dy = destY + y;
					if (sx < from.width && sy < from.height && dx < width && dy < height) {
						pixels[dy * width + dx] = from.pixels[sy * from.width + sx];
					}
				}
			}
		}

		/// <summary>
		/// Unreadable data throws here, where Unity's LoadImage returns false.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			using (Bitmap bitmap = new Bitmap(new MemoryStream(data))) {
				Allocate(bitmap.Width, bitmap.Height);
				int[] argb = new int[width * height];
				BitmapData locked = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				Marshal.Copy(locked.Scan0, argb, 0, argb.Length);
				bitmap.UnlockBits(locked);
				for (int i = 0; i < argb.Length; i++) {
					int c = argb[(height - 1 - i / width) * width + i % width];
					pixels[i] = new Color((c >> 16 & 255) / 255f, (c >> 8 & 255) / 255f, (c & 255) / 255f, (c >> 24 & 255) / 255f);
				}
			}
			return true;
		}

		public byte[] EncodeToPNG()
		{
			return Encode(ImageFormat.Png);
		}

		public byte[] EncodeToJPG()
		{
			return Encode(ImageFormat.Jpeg);
		}

		byte[] Encode(ImageFormat format)
		{
			int[] argb = new int[width * height];
			for (int i = 0; i < argb.Length; i++) {
				Color c = pixels[(height - 1 - i / width) * width + i % width];
				argb[i] = Channel(c.a) << 24 | Channel(c.r) << 16 | Channel(c.g) << 8 | Channel(c.b);
			}
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb)) {
				BitmapData locked = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
				Marshal.Copy(argb, 0, locked.Scan0, argb.Length);
				bitmap.UnlockBits(locked);
				MemoryStream stream = new MemoryStream();
				bitmap.Save(stream, format);
				return stream.ToArray();
			}
		}

		static int Channel(float value)
		{
			return (int)Math.Round(Math.Max(0, Math.Min(1, value)) * 255);
		}
	}
}
