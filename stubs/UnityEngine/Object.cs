// Stand-in for Unity's UnityEngine.Object: a name, and Destroy, which takes a GameObject out of the player loop.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				GameObject.all.Remove(gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}
	}
}
