// Stand-in for Unity's RectTransform: a UI element's place.
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector3 localPosition;
	}
}
