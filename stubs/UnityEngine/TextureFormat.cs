// Stand-in for Unity's TextureFormat.
namespace UnityEngine
{
	public enum TextureFormat
	{
		RGB24 = 3,
		ARGB32 = 5
	}
}
