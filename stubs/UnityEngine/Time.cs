// Stand-in for Unity's Time: every frame is one fixed step of game time.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime {
			get { return 0.02f; }
		}
	}
}
