// Stand-in for Unity's Screen: a fixed size.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width {
			get { return 1024; }
		}

		public static int height {
			get { return 768; }
		}
	}
}
