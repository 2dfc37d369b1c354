/*
 * Exercises the designer scene through xUnit facts that start it with Designer.Start or
 * Scene.Build, drive it with PlayerLoop.Frame and the static PlayerLoop inputs (click, axes,
 * mouseButton), and assert on the GameObjects and PlayerPrefs it leaves behind. The update facts
 * share StartWithUpdates, which writes a version file, runs a python script on a free loopback
 * port, routes WebRequest through it as a proxy and always restores the proxy and kills the
 * process afterwards. Click captures Console output for a single frame so a fact can read what the
 * wizard window printed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tabs, watermark and licence, update check, wizard window, cursor, orbit, reflection probe.
/// </summary>
public class SceneTests {

	[Fact]
	public void TabsShowOneAtATime () {
		Designer.Start ();
		Tab tab = Designer.Get<Tab> ("Canvas");
		// Selecting tab 3 is expected to show tab3 alone among the three checked panels and move
		// White_Space to a fixed x.
		tab.Select_Tab (3);
		Assert.Equal (new[] { false, true, false }, new[] { tab.tab1.activeSelf, tab.tab3.activeSelf, tab.tab4.activeSelf });
		Assert.Equal (101.48f, tab.White_Space.localPosition.x);
		tab.Select_Tab (2);
		Assert.Equal (-299.97f, tab.tab2.GetComponent<RectTransform> ().anchoredPosition.x);
		// Ctrl+E is expected to act like a tab switch: it shows tab4 and moves tab2 further left
		// than Select_Tab (2) did.
		Designer.Keys (KeyCode.LeftControl, KeyCode.E);
		Assert.True (tab.tab4.activeSelf);
		Assert.Equal (-1299.97f, tab.tab2.GetComponent<RectTransform> ().anchoredPosition.x);
		tab.Select_Tab (1);
		// Export is called after switching back to tab 1, yet tab4 ends up shown along with Flash,
		// so Export itself is expected to bring up tab4.
		tab.Export ();
		Assert.Equal (new[] { false, true, true }, new[] { tab.tab1.activeSelf, tab.tab4.activeSelf, tab.Flash.activeSelf });
	}

	[Fact]
	public void AWrongCodeKeepsTheWatermark () {
		Designer.Start ();
		Watermark watermark = Designer.Get<Watermark> ("Canvas");
		watermark.Show_Order_Message ();
		Assert.True (watermark.Order_Message.activeSelf);
		watermark.Close_Order_Message ();
		Assert.False (watermark.Order_Message.activeSelf);
		watermark.code.text = "WRONG";
		// A wrong code must clear the input, show the error and leave both watermark objects
		// visible and the pro flag at 0.
		watermark.Check_Cdoe ();
		Assert.Equal ("", watermark.code.text);
		Assert.True (watermark.Error_Message.activeSelf);
		Assert.True (watermark.Watermark_text.activeSelf && watermark.btnRemove_Watermark.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("pro", 0));
		watermark.Hide_Error_Message ();
		Assert.False (watermark.Error_Message.activeSelf);
	}

	[Fact]
	public void ALicensedStartHidesTheWatermark () {
		Scene.Build ();
		// The pro flag is set after Scene.Build but before the first frame, so the watermark's
		// start-up check already sees it.
		PlayerPrefs.SetInt ("pro", 1);
		PlayerLoop.Frame ();
		Watermark watermark = Designer.Get<Watermark> ("Canvas");
		Assert.False (watermark.Watermark_text.activeSelf || watermark.btnRemove_Watermark.activeSelf);
	}

	/// <summary>
	/// Starts the designer with the update server stand-in serving that version, or with no server when null.
	/// </summary>
	static void StartWithUpdates (string version, Action started) {
		// Binding to port 0 lets the OS pick a free port; the listener is stopped at once so the
		// python script can bind that same port.
		TcpListener free = new TcpListener (IPAddress.Loopback, 0);
		free.Start ();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop ();
		string folder = Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "designer-tests/updates/up")).FullName;
		File.WriteAllText (Path.Combine (folder, "update.txt"), version);
		string server = Path.GetFullPath (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/update-server.py"));
		// A null version starts no process, so the proxy points at a closed port and the update
		// check has nothing to reach.
		Process python = version == null ? null : Process.Start ("python3", server + " " + port + " " + Path.GetDirectoryName (folder));
		try {
			// Polls up to 50 times, 100 ms apart, until the script accepts a connection; if it
			// never does, the fact carries on after about five seconds.
			for (int tries = 0; python != null && tries < 50; tries++) {
				try {
					new TcpClient ("127.0.0.1", port).Close ();
					break;
				} catch (SocketException) {
					System.Threading.Thread.Sleep (100);
				}
			}
			// Every WebRequest goes through the local script as a proxy, so the designer's update
			// request reaches it whatever host it names.
			WebRequest.DefaultWebProxy = new WebProxy ("http://127.0.0.1:" + port);
			Designer.Start ();
			PlayerLoop.Frame ();
			started ();
		} finally {
			// Resetting the global proxy and killing the script run even when an assertion inside
			// started fails, so later facts start clean.
			WebRequest.DefaultWebProxy = null;
			if (python != null) {
				python.Kill ();
			}
		}
	}

	[Fact]
	public void ANewerVersionIsOfferedAtStart () {
		// Answering No keeps the designer from acting on the prompt; the fact only checks that one
		// "New Version" prompt was asked at start for version 3.
		var asked = Designer.Answer (Designer.Reply (DialogResult.No));
		StartWithUpdates ("3", () => Assert.Equal (new[] { "New Version" }, asked));
	}

	[Fact]
	public void TheLatestVersionIsSaidOnlyWhenAsked () {
		// Runs once against a server reporting version 2 and once with no server: neither may
		// prompt at start, but a manual Check_Update must still ask once.
		foreach (string version in new[] { "2", null }) {
			var asked = Designer.Answer (Designer.Reply (DialogResult.OK));
			StartWithUpdates (version, () => {
				Assert.Empty (asked);
				Designer.Get<Update_App> ("Canvas").Check_Update ();
				PlayerLoop.Frame ();
				Assert.Equal (new[] { "New Version" }, asked);
			});
		}
	}

	/// <summary>
	/// Redirects Console.Out for one frame with the click position set, then restores it and
	/// returns the trimmed text, empty when nothing was printed.
	/// </summary>
	static string Click (float x, float y) {
		StringWriter log = new StringWriter ();
		TextWriter stdout = Console.Out;
		Console.SetOut (log);
		PlayerLoop.click = new Vector2 (x, y);
		PlayerLoop.Frame ();
		Console.SetOut (stdout);
		return log.ToString ().Trim ();
	}

	[Fact]
	public void TheWizardWindowAnswersClicksUntilClosed () {
		Designer.Start ();
		PlayerLoop.Frame ();
		// Before Show_Wizard_Window this click prints nothing; after it, clicks hit Cancel and
		// Next, the click at (955, 60) closes the window, and the first spot goes silent again.
		Assert.Equal ("", Click (240, 120));
		Designer.Get<Button> ("Canvas").Show_Wizard_Window ();
		Assert.Equal ("Cancel", Click (240, 120));
		Assert.Equal ("Next", Click (860, 560));
		Assert.Equal ("", Click (955, 60));
		Assert.Equal ("", Click (240, 120));
	}

	[Fact]
	public void ToolbarSetsAndClearsTheCursor () {
		Designer.Start ();
		Toolbar toolbar = Designer.Get<Toolbar> ("Canvas");
		toolbar.SetCursor ();
		Assert.Same (toolbar.cursorTexture, UnityEngine.Cursor.current);
		toolbar.DefaultCursor ();
		Assert.Null (UnityEngine.Cursor.current);
	}

	[Fact]
	public void ObjectRotatorOrbitsWhileTheButtonIsHeld () {
		Scene.Build ();
		ObjectRotator rotator = new GameObject ("Rotated", typeof(ObjectRotator)).GetComponent<ObjectRotator> ();
		rotator.target = new GameObject ("Target").transform;
		rotator.transform.position = new Vector3 (0, 0, -10);
		// Mouse X alone must not move the rotator; only with mouseButton held does one frame with
		// 18 on the axis carry it from (0, 0, -10) to (-10, 0, 0) around the target at the origin.
		PlayerLoop.axes ["Mouse X"] = 18;
		PlayerLoop.Frame ();
		Assert.Equal (-10, rotator.transform.position.z);
		PlayerLoop.axes ["Mouse X"] = 18;
		PlayerLoop.mouseButton = true;
		PlayerLoop.Frame ();
		// Positions are compared as strings so floating-point noise below the ToString precision
		// does not fail the fact.
		Assert.Equal (new Vector3 (-10, 0, 0).ToString (), rotator.transform.position.ToString ());
	}

	[Fact]
	public void ReflectionProbeMirrorsItsObject () {
		Command command = Designer.Start ();
		command.Reflection_Object.transform.position = new Vector3 (100, 2, 3);
		PlayerLoop.Frame ();
		// The probe is expected at the object's position with y negated, mirroring it below the y
		// = 0 plane.
		Assert.Equal (new Vector3 (100, -2, 3).ToString (), command.Reflection_Object.GetComponent<ReflectionProbe> ().transform.position.ToString ());
	}
}
