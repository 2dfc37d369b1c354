// Stand-in for Unity's GUISkin: IMGUI's look, which nothing draws here.
namespace UnityEngine
{
	public sealed class GUISkin : Object
	{
	}
}
