using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the scene the start builds, and answers the modal dialogs the designer shows, in turn, from a WinForms timer.
/// </summary>
static class Designer {

	public static Command Start () {
		Command command = Scene.Build ();
		PlayerLoop.Frame ();
		return command;
	}

	public static GameObject Find (string name) {
		return PlayerLoop.objects.First (g => g.name == name);
	}

	public static T Get<T> (string name) where T : Component {
		return Find (name).GetComponent<T> ();
	}

	public static void Keys (params KeyCode[] keys) {
		PlayerLoop.keys.UnionWith (keys);
		PlayerLoop.Frame ();
	}

	/// <summary>
	/// Answers the next modal dialogs in turn; the list gets each one's caption.
	/// </summary>
	public static List<string> Answer (params Action<Form>[] answers) {
		Queue<Action<Form>> queue = new Queue<Action<Form>> (answers);
		List<string> captions = new List<string> ();
		Form last = null;
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) => {
			Form modal = System.Windows.Forms.Application.OpenForms.Cast<Form> ().LastOrDefault (f => f.Modal && f.Visible && f != last);
			if (modal == null) {
				return;
			}
			last = modal;
			captions.Add (modal.Text);
			if (queue.Count == 1) {
				timer.Stop ();
			}
			queue.Dequeue () (modal);
		};
		timer.Start ();
		return captions;
	}

	public static Action<Form> Reply (DialogResult result) {
		return f => f.DialogResult = result;
	}

	/// <summary>
	/// Types the path into a file dialog, picks the file type (1-based) when given, and clicks Save or Open.
	/// </summary>
	public static Action<Form> File (string path, int type = 0) {
		return f => {
			ComboBox[] boxes = Controls (f).OfType<ComboBox> ().ToArray ();
			boxes.First (c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			if (type > 0) {
				boxes.First (c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = type - 1;
			}
			Click (f, "Save", "Open");
		};
	}

	/// <summary>
	/// Picks the colour dialog's second basic colour and clicks OK.
	/// </summary>
	public static void PickColor (Form f) {
		Control swatch = Controls (f).Where (c => c.GetType ().Name == "SmallColorControl").ElementAt (1);
		foreach (string message in new[] { "OnMouseDown", "OnMouseUp" }) {
			swatch.GetType ().GetMethod (message, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke (swatch, new object[] { new MouseEventArgs (MouseButtons.Left, 1, 2, 2, 0) });
		}
		Click (f, "OK");
	}

	public static void Click (Control form, params string[] texts) {
		Controls (form).OfType<System.Windows.Forms.Button> ().First (b => texts.Contains (b.Text)).PerformClick ();
	}

	static IEnumerable<Control> Controls (Control control) {
		return control.Controls.Cast<Control> ().SelectMany (c => new[] { c }.Concat (Controls (c)));
	}

	public static string TempPath (string name) {
		string folder = Path.Combine (Path.GetTempPath (), "designer-tests");
		Directory.CreateDirectory (folder);
		string path = Path.Combine (folder, name);
		System.IO.File.Delete (path);
		return path;
	}
}
