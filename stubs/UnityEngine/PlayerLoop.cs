// Stand-in for the Unity player's frame loop, called by the start and the tests. Each frame: Awake and Start once,
// then FixedUpdate, Update and OnGUI, by reflection as Unity calls them; then coroutines; then WinForms' events.
// The host sets this frame's input here; it is cleared when the frame ends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool mouseButton;
		public static Vector3 mousePosition;
		public static Vector2? click;
		public static bool running = true;
		internal static bool quitting;
		internal static bool quitCancelled;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>
		/// Every GameObject of the scene, active or not, in the order they were made.
		/// </summary>
		public static IList<GameObject> objects {
			get { return GameObject.all.AsReadOnly(); }
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Send("Awake", b => !b.awoken, b => b.awoken = true);
			Send("Start", b => b.awoken && !b.started, b => b.started = true);
			Send("FixedUpdate", null, null);
			Send("Update", null, null);
			Send("OnGUI", null, null);
			foreach (Coroutine coroutine in coroutines.ToArray()) {
				if (coroutine.resumeAt <= Time.time) {
					coroutines.Remove(coroutine);
					Step(coroutine);
				}
			}
			if (System.Windows.Forms.Application.OpenForms.Count > 0) {
				System.Windows.Forms.Application.DoEvents();
			}
			keys.Clear();
			axes.Clear();
			mouseButton = false;
			mousePosition = Vector3.zero;
			click = null;
			if (quitting) {
				quitting = false;
				quitCancelled = false;
				Send("OnApplicationQuit", null, null);
				running = quitCancelled;
			}
		}

		public static void Wait(float seconds)
		{
			for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--) {
				Frame();
			}
		}

		/// <summary>
		/// Drops the scene, the coroutines and the saved preferences, for a new scene.
		/// </summary>
		public static void Clear()
		{
			GameObject.all.Clear();
			coroutines.Clear();
			PlayerPrefs.DeleteAll();
			Cursor.current = null;
			running = true;
		}

		internal static void Step(Coroutine coroutine)
		{
			try {
				if (!coroutine.routine.MoveNext()) {
					return;
				}
			} catch (Exception e) {
				Debug.Log(e);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = Time.time + Math.Max(wait == null ? 0 : wait.seconds, Time.deltaTime) - Time.deltaTime / 2;
			coroutines.Add(coroutine);
		}

		static void Send(string message, Predicate<MonoBehaviour> when, Action<MonoBehaviour> mark)
		{
			foreach (GameObject gameObject in GameObject.all.ToArray()) {
				foreach (Component component in gameObject.components.ToArray()) {
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour == null || !gameObject.activeSelf || (when != null && !when(behaviour))) {
						continue;
					}
					if (mark != null) {
						mark(behaviour);
					}
					MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
					if (method == null) {
						continue;
					}
					try {
						IEnumerator routine = method.Invoke(behaviour, null) as IEnumerator;
						if (routine != null) {
							behaviour.StartCoroutine(routine);
						}
					} catch (TargetInvocationException e) {
						Debug.Log(e.InnerException);
					}
				}
			}
		}
	}
}
