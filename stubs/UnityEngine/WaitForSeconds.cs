// Stand-in for Unity's WaitForSeconds: the player loop resumes the coroutine after that much game time.
namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
