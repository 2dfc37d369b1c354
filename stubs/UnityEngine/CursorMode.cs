// Stand-in for Unity's CursorMode.
namespace UnityEngine
{
	public enum CursorMode
	{
		Auto,
		ForceSoftware
	}
}
