/*
 * Saves projects, reads the files straight back with BinaryFormatter as PlayerData, and reopens
 * them into fresh scenes. Replies to Designer.Answer must be listed in the order the dialogs
 * appear. Edited gives a scene that differs from the defaults, so prompts about unsaved changes
 * appear and restored values can be told apart.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using UnityEngine;
using Xunit;

/// <summary>
/// New, save, open and the exit prompt.
/// </summary>
public class ProjectTests {

	/// <summary>
	/// Caption of the question about unsaved changes.
	/// </summary>
	const string Prompt = "3D Cover Designer";

	static PlayerData Read (string path) {
		using (FileStream file = File.OpenRead (path)) {
			return (PlayerData)new BinaryFormatter ().Deserialize (file);
		}
	}

	static Command Edited () {
		Command command = Designer.Start ();
		command.Set_Model (command.Model_3);
		command.X_Slider.value = 45;
		command.Xscale_Slider.value = 2;
		return command;
	}

	[Fact]
	public void NewAsksThenResetsToTheDefaults () {
		Command command = Edited ();
		command.Zoom_Slider.value = 30;
		command.Light_Slider.value = 90;
		command.BG_Toggle_Transparent.isOn = false;
		command.Camera_Top_Slider.value = 5;
		// No declines saving, so the reset goes ahead: Model_1 again, Model_3 back at zero turn
		// and scale 1, field of view 60, camera height 1, light yaw 330 and a transparent
		// background.
		var asked = Designer.Answer (Designer.Reply (DialogResult.No));
		Designer.Keys (KeyCode.LeftControl, KeyCode.N);
		Assert.Equal (new[] { Prompt }, asked);
		Assert.True (command.Model_1.activeSelf);
		Assert.False (command.Model_3.activeSelf);
		Assert.Equal (new Vector3 (0, 0, 0).ToString (), command.Model_3.transform.localEulerAngles.ToString ());
		Assert.Equal (1, command.Model_3.transform.localScale.x);
		Assert.Equal (60, command.cam.fieldOfView);
		Assert.Equal (1, command.cam.transform.position.y);
		Assert.Equal (330, command.light_3D.transform.localEulerAngles.y);
		Assert.True (command.BG_Toggle_Transparent.isOn);
		Assert.False (command.BG_Color.activeSelf);
		Assert.Equal (new[] { false, true, true, true }, new[] { command.btn_top_img.activeSelf, command.btn_side_img.activeSelf, command.btn_front_img.activeSelf, command.btn_back_img.activeSelf });
		// Right after a reset nothing is unsaved, so a second reset is expected to ask nothing,
		// and the list keeps its single caption.
		command.Reset (string.Empty);
		Assert.Single (asked);
	}

	[Fact]
	public void SaveWritesTheProjectWithOneExtension () {
		Command command = Edited ();
		command.Shadow_Toggle.isOn = false;
		command.BG_Toggle_Transparent.isOn = false;
		string path = Designer.TempPath ("saved.3dcover");
		// The path is given without its extension, and the file is expected at saved.3dcover, so
		// the extension is added once.
		var asked = Designer.Answer (Designer.File (path.Replace (".3dcover", "")));
		Designer.Keys (KeyCode.LeftControl, KeyCode.S);
		Assert.Equal (new[] { "Save Project" }, asked);
		PlayerData data = Read (path);
		Assert.Equal ("Model_3", data.Model_Data);
		// 1.3 is Model_3's own Y scale, and 60 and 330 are the default zoom and light yaw. Vectors
		// are stored as two-decimal text, as Vector3ToString writes them.
		Assert.Equal (new[] { 45, 2, 1.3f, 60, 330 }, new[] { data.X_Data, data.X_Scale_Data, data.Y_Scale_Data, data.Zoom_Data, data.Light_Data });
		Assert.Equal (new[] { false, true, false }, new[] { data.Shadow_Data, data.Reflect_Data, data.BG_Toggle_Data });
		Assert.Equal ("100.00,1.00,-10.00", data.Camera_posiotion_Data);
		Assert.Equal ("50.00,330.00,0.00", data.Light_rotate_Data);
	}

	[Fact]
	public void SavingOverAFileAsksFirst () {
		Command command = Edited ();
		string path = Designer.TempPath ("existing.3dcover");
		File.WriteAllText (path, "old");
		// No at the overwrite question keeps the old file; Yes writes the project over it.
		var asked = Designer.Answer (Designer.File (path), Designer.Reply (DialogResult.No));
		command.Save ();
		Assert.Equal (new[] { "Save Project", "File Already Exists" }, asked);
		Assert.Equal ("old", File.ReadAllText (path));
		Designer.Answer (Designer.File (path), Designer.Reply (DialogResult.Yes));
		command.Save ();
		Assert.Equal ("Model_3", Read (path).Model_Data);
	}

	[Fact]
	public void OpenBringsTheProjectBack () {
		Command command = Edited ();
		command.Zoom_Slider.value = 30;
		command.Light_Slider.value = 90;
		command.Shadow_Toggle.isOn = false;
		command.Reflection_Toggle.isOn = false;
		command.Camera_Left_Slider.value = 4;
		Designer.Answer (Designer.PickColor);
		command.Set_Background_Color ();
		command.BG_Toggle_Transparent.isOn = false;
		Color chosen = command.cam.backgroundColor;
		string image = Designer.TempPath ("front.png");
		File.WriteAllBytes (image, new Texture2D (3, 2).EncodeToPNG ());
		// Points the front image at a 3 by 2 PNG for this save, and is cleared afterwards so later
		// tests start without it.
		FileDialog.material_front_address = image;
		string path = Designer.TempPath ("opened.3dcover");
		Designer.Answer (Designer.File (path));
		command.Save ();
		FileDialog.material_front_address = null;

		// A fresh scene opens the file with Ctrl+O. x 104 is the starting 100 plus the saved left
		// offset of 4, and the front texture's width of 3 comes from the saved image.
		command = Designer.Start ();
		var asked = Designer.Answer (Designer.File (path));
		Designer.Keys (KeyCode.LeftControl, KeyCode.O);
		Assert.Equal (new[] { "Open Project" }, asked);
		Assert.True (command.Model_3.activeSelf);
		Assert.False (command.Model_1.activeSelf);
		Assert.Equal (new Vector3 (45, 0, 0).ToString (), command.Model_3.transform.localEulerAngles.ToString ());
		Assert.Equal (2, command.Model_3.transform.localScale.x);
		Assert.Equal (30, command.cam.fieldOfView);
		Assert.Equal (90, command.light_ShadowOff.transform.localEulerAngles.y);
		Assert.True (command.light_ShadowOff.activeSelf);
		Assert.False (command.light_3D.activeSelf);
		Assert.False (command.Reflection_Object.activeSelf);
		Assert.True (command.BG_Color.activeSelf);
		Assert.Equal (chosen, command.cam.backgroundColor);
		Assert.Equal (104, command.cam.transform.position.x);
		Assert.Equal (3, command.front.mainTexture.width);

		string again = Designer.TempPath ("saved again.3dcover");
		Designer.Answer (Designer.File (again));
		command.Save ();
		PlayerData data = Read (again);
		// Colour channels are stored on a 0 to 255 scale, so dividing by 255 must give back the
		// chosen colour.
		Assert.Equal (new[] { chosen.r, chosen.g, chosen.b }, new[] { data.color_R_Data / 255, data.color_G_Data / 255, data.color_B_Data / 255 });
	}

	[Fact]
	public void OpenGivesEachModelItsOwnTransform () {
		Command command = Edited ();
		command.Yscale_Slider.value = 12;
		string path = Designer.TempPath ("scaled.3dcover");
		Designer.Answer (Designer.File (path));
		command.Save ();
		// Turning Model_1 to 30 before loading checks that the load resets it. After switching
		// away, Model_3 goes back to (1, 1.3, 0.2).
		command = Designer.Start ();
		command.X_Slider.value = 30;
		command.Load_File_From_Path (path);
		Assert.Equal (12, command.Model_3.transform.localScale.y);
		Assert.Equal (0, command.Model_1.transform.localEulerAngles.x);
		command.Set_Model (command.Model_1);
		Assert.Equal (new Vector3 (1, 1.3f, 0.2f).ToString (), command.Model_3.transform.localScale.ToString ());
	}

	[Fact]
	public void CancelLeavesTheProjectAsItWas () {
		Command command = Edited ();
		// Both the reset and the open ask first, and Cancel at each leaves Model_3 turned to 45.
		var asked = Designer.Answer (Designer.Reply (DialogResult.Cancel), Designer.Reply (DialogResult.Cancel));
		command.Reset (string.Empty);
		command.Load ();
		Assert.Equal (new[] { Prompt, Prompt }, asked);
		Assert.True (command.Model_3.activeSelf);
		Assert.Equal (45, command.Model_3.transform.localEulerAngles.x);
	}

	[Fact]
	public void OpenAsksFirstThenShowsTheOpenDialog () {
		Command command = Edited ();
		// No at the question goes on to the open dialog, and cancelling that leaves the project as
		// it was.
		var asked = Designer.Answer (Designer.Reply (DialogResult.No), Designer.Reply (DialogResult.Cancel));
		command.Load ();
		Assert.Equal (new[] { Prompt, "Open Project" }, asked);
		Assert.True (command.Model_3.activeSelf);
	}

	[Fact]
	public void AFileOfAnotherTypeFailsBeforeTheSceneIsTouched () {
		Command command = Edited ();
		string path = Designer.TempPath ("foreign.3dcover");
		// A BinaryFormatter file holding another type must raise SerializationException, with the
		// scene still at Model_3 and X scale 2.
		using (FileStream file = File.Create (path)) {
			new BinaryFormatter ().Serialize (file, new System.Collections.Generic.List<string> { "Model_5" });
		}
		Assert.Throws<SerializationException> (() => command.Load_File_From_Path (path));
		Assert.True (command.Model_3.activeSelf);
		Assert.Equal (2, command.Model_3.transform.localScale.x);
	}

	[Fact]
	public void QuitAsksAboutUnsavedChanges () {
		Command command = Edited ();
		// Four replies serve three quits. Cancel keeps the program running. Yes opens the save
		// dialog, whose Cancel also keeps it running. No lets it end, so running turns false.
		var asked = Designer.Answer (Designer.Reply (DialogResult.Cancel), Designer.Reply (DialogResult.Yes), Designer.Reply (DialogResult.Cancel), Designer.Reply (DialogResult.No));
		foreach (bool running in new[] { true, true, false }) {
			UnityEngine.Application.Quit ();
			PlayerLoop.Frame ();
			Assert.Equal (running, PlayerLoop.running);
		}
		Assert.Equal (new[] { Prompt, Prompt, "Save Project", Prompt }, asked);
	}
}
