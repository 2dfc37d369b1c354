/*
 * Runs the scene as a console loop: Main builds it and runs one frame, then for each typed line
 * calls Run and runs one more frame. Run sets PlayerLoop's input for that frame (keys, drag,
 * scroll, click), waits, quits or prints an object; any other line goes to Call as NAME.member
 * with an argument. Because PlayerLoop clears the input when a frame ends, each input line lasts
 * one frame. An exception from a line is printed and the loop goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: builds the scene, runs the frames, and takes one typed line at a time as the
/// stand-in for clicks and keys. A frame runs after each line.
/// </summary>
public static class Program {

	/// <summary>
	/// Needed because the WinForms file dialogs that DllTest shows require a single-threaded
	/// apartment.
	/// </summary>
	[STAThread]
	static void Main () {
		Scene.Build ();
		PlayerLoop.Frame ();
		string line;
		while (PlayerLoop.running && (line = Console.ReadLine ()) != null) {
			try {
				Run (line.Trim ());
			} catch (Exception e) {
				// Reflection wraps a called method's exception in TargetInvocationException, so
				// the inner one is printed when there is one.
				Console.WriteLine (e.InnerException ?? e);
			}
			PlayerLoop.Frame ();
		}
		// Input ran out without a quit: Quit is asked for and one more frame runs, so
		// OnApplicationQuit is still sent.
		if (PlayerLoop.running) {
			UnityEngine.Application.Quit ();
			PlayerLoop.Frame ();
		}
	}

	static void Run (string line) {
		string[] words = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// A word that does not parse becomes 0: "drag 5 x" gives {5, 0}. Too few words make
		// numbers[i] throw, which Main prints.
		float[] numbers = words.Skip (1).Select (w => { float f; float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out f); return f; }).ToArray ();
		Vector3 inView = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
		switch (words [0]) {
		case "quit":
			UnityEngine.Application.Quit ();
			return;
		case "wait":
			// The frame Main runs after this line already counts as one deltaTime, so Wait runs
			// the rest: "wait 1" gives about 1/deltaTime frames in all.
			PlayerLoop.Wait (numbers [0] - Time.deltaTime);
			return;
		case "key":
			foreach (string key in words.Skip (1)) {
				PlayerLoop.keys.Add ((KeyCode)Enum.Parse (typeof(KeyCode), key));
			}
			return;
		case "drag":
			PlayerLoop.mouseButton = true;
			PlayerLoop.mousePosition = inView;
			PlayerLoop.axes ["Mouse X"] = numbers [0];
			PlayerLoop.axes ["Mouse Y"] = numbers [1];
			return;
		case "scroll":
			PlayerLoop.mousePosition = inView;
			PlayerLoop.axes ["Mouse ScrollWheel"] = numbers [0];
			return;
		case "click":
			PlayerLoop.click = new Vector2 (numbers [0], numbers [1]);
			return;
		case "show":
			// A name that no GameObject has gives null here, and the next line throws.
			GameObject shown = Find (string.Join (" ", words.Skip (1)));
			Console.WriteLine ("{0} active={1} position={2} angles={3} scale={4}", shown.name, shown.activeSelf, shown.transform.position, shown.transform.localEulerAngles, shown.transform.localScale);
			return;
		}
		// An example: "Xscale_Slider.value 0.5" gives name Xscale_Slider, member value and
		// argument "0.5". A word without a dot makes Substring throw.
		int dot = words [0].IndexOf ('.');
		Call (words [0].Substring (0, dot), words [0].Substring (dot + 1), words.Length > 1 ? string.Join (" ", words.Skip (1)) : null);
	}

	/// <summary>
	/// NAME is a GameObject's name or a component's class name. A method is called as a button's onClick would; a
	/// property or field is set as a control would.
	/// </summary>
	static void Call (string name, string member, string arg) {
		GameObject named = Find (name);
		// A GameObject's name picks its components; otherwise every component whose class has that
		// name, in scene order. The first component with the member wins, and a method is tried
		// before a property, a property before a field.
		Component[] candidates = named != null
			? named.GetComponents<Component> ()
			: PlayerLoop.objects.SelectMany (g => g.GetComponents<Component> ()).Where (c => c.GetType ().Name == name).ToArray ();
		foreach (Component component in candidates) {
			Type type = component.GetType ();
			MethodInfo method = type.GetMethod (member, BindingFlags.Instance | BindingFlags.Public);
			if (method != null) {
				ParameterInfo[] parameters = method.GetParameters ();
				// The whole rest of the line is one argument, converted to the first parameter's
				// type.
				method.Invoke (component, parameters.Length == 0 ? null : new object[] { Convert (arg, parameters [0].ParameterType) });
				return;
			}
			PropertyInfo property = type.GetProperty (member);
			if (property != null) {
				property.SetValue (component, Convert (arg, property.PropertyType));
				return;
			}
			FieldInfo field = type.GetField (member);
			if (field != null) {
				field.SetValue (component, Convert (arg, field.FieldType));
				return;
			}
		}
		Console.WriteLine ("Nothing answers to " + name + "." + member);
	}

	static GameObject Find (string name) {
		// With duplicate names the GameObject made first wins.
		return PlayerLoop.objects.FirstOrDefault (g => g.name == name);
	}

	static object Convert (string arg, Type type) {
		GameObject named = Find (arg);
		// An argument naming a GameObject is passed as that object where a GameObject is wanted;
		// anything else goes through ChangeType with the invariant culture, so "0.5" reads the
		// same in every locale.
		if (named != null && type == typeof(GameObject)) {
			return named;
		}
		return arg == null ? null : System.Convert.ChangeType (arg, type, CultureInfo.InvariantCulture);
	}
}
