// Stand-in for Unity's Application: Quit asks the player loop to end after OnApplicationQuit, unless CancelQuit is called.
namespace UnityEngine
{
	public static class Application
	{
		public static string dataPath {
			get { return System.AppDomain.CurrentDomain.BaseDirectory; }
		}

		public static void Quit()
		{
			PlayerLoop.quitting = true;
		}

		public static void CancelQuit()
		{
			PlayerLoop.quitCancelled = true;
		}
	}
}
