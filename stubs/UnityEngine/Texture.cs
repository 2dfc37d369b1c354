// Stand-in for Unity's Texture: pixels held in memory, row 0 at the bottom as in Unity.
namespace UnityEngine
{
	public class Texture : Object
	{
		public FilterMode filterMode = FilterMode.Bilinear;
		internal Color[] pixels = new Color[0];

		public int width { get; private set; }
		public int height { get; private set; }

		internal void Allocate(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		internal void Fill(Color color)
		{
			for (int i = 0; i < pixels.Length; i++) {
				pixels[i] = color;
			}
		}
	}
}
