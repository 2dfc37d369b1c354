// Stand-in for Unity's Input: reads what the host set for this frame in PlayerLoop.
namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition {
			get { return PlayerLoop.mousePosition; }
		}

		public static bool GetKey(KeyCode key)
		{
			return PlayerLoop.keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return PlayerLoop.keys.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && PlayerLoop.mouseButton;
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return PlayerLoop.axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}
}
