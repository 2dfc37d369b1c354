// Stand-in for Unity's RenderTexture: a texture the renderer stand-in draws into.
namespace UnityEngine
{
	public sealed class RenderTexture : Texture
	{
		public static RenderTexture active;

		public RenderTexture(int width, int height, int depth)
		{
			Allocate(width, height);
		}
	}
}
