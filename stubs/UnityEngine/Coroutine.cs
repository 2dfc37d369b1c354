// Stand-in for Unity's Coroutine: the routine and the game time it waits for.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly IEnumerator routine;
		internal float resumeAt;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}
	}
}
