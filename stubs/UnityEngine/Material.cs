// Stand-in for Unity's Material: the texture it shows.
namespace UnityEngine
{
	public sealed class Material : Object
	{
		public Texture mainTexture;
	}
}
