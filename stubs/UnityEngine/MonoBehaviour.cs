// Stand-in for Unity's MonoBehaviour: the player loop calls its messages; coroutines run there too.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			PlayerLoop.Step(coroutine);
			return coroutine;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
