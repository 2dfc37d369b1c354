/*
 * Checks the designer's start-up state: default slider ranges and values and the live link from
 * Xscale_Slider to the model's scale, reopening a project file passed on the command line, and
 * panel show and close. The command-line fact writes a PlayerData with BinaryFormatter, runs
 * Deisgner.exe under mono with MONO_IOMAP, and drives it with show and quit commands over standard
 * input, asserting on the text it prints.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Start-up, a project named on the command line, and panels.
/// </summary>
public class StartTests {

	[Fact]
	public void StartTakesTheSceneAsDefaultsAndFillsTheSliders () {
		Command command = Designer.Start ();
		Assert.True (command.Model_1.activeSelf);
		Assert.Equal (60, command.Zoom_Slider.value);
		Assert.Equal (new[] { 0.1f, 10, 1 }, new[] { command.Xscale_Slider.minValue, command.Xscale_Slider.maxValue, command.Xscale_Slider.value });
		Assert.Equal (1.1f, command.Yscale_Slider.value);
		Assert.Equal (330, command.Light_Slider.value);
		Assert.Equal (1, command.Camera_Top_Slider.value);
		Assert.Equal (0, command.Camera_Left_Slider.value);
		// Moving the slider must rescale Model_1 at once, with no frame in between.
		command.Xscale_Slider.value = 2;
		Assert.Equal (2, command.Model_1.transform.localScale.x);
	}

	[Fact]
	public void DeisgnerOpensTheProjectNamedOnItsCommandLine () {
		string path = Designer.TempPath ("command line.3dcover");
		PlayerData data = new PlayerData {
			Model_Data = "Model_3", X_Scale_Data = 2, Y_Scale_Data = 1.3f, Z_Scale_Data = 0.2f, X_Data = 45, Zoom_Data = 60,
			Light_Data = 330, Shadow_Data = true, Reflect_Data = true, BG_Toggle_Data = true,
			Light_posiotion_Data = "100,3,0", Light_rotate_Data = "50,330,0", Light_scale_Data = "1,1,1",
			Camera_posiotion_Data = "100,1,-10", Camera_rotate_Data = "0,0,0", Camera_scale_Data = "1,1,1"
		};
		using (FileStream file = File.Create (path)) {
			new BinaryFormatter ().Serialize (file, data);
		}
		// The path is quoted because its file name contains a space.
		ProcessStartInfo start = new ProcessStartInfo ("mono", "Deisgner.exe \"" + path + "\"") {
			WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false,
			RedirectStandardInput = true, RedirectStandardOutput = true
		};
		start.EnvironmentVariables ["MONO_IOMAP"] = "all";
		using (Process designer = Process.Start (start)) {
			// Closing stdin after quit ends the input; output is read to the end before waiting so
			// a full pipe cannot block the child process.
			designer.StandardInput.Write ("show Model_3\nshow Model_1\nquit\n");
			designer.StandardInput.Close ();
			string output = designer.StandardOutput.ReadToEnd ();
			Assert.True (designer.WaitForExit (60000));
			// Model_3 must load active with the saved angle and scales, while Model_1, active by
			// default, is switched off.
			Assert.Contains ("Model_3 active=True position=(100.00, 0.00, 0.00) angles=(45.00, 0.00, 0.00) scale=(2.00, 1.30, 0.20)", output);
			Assert.Contains ("Model_1 active=False", output);
			Assert.Equal (0, designer.ExitCode);
		}
	}

	[Fact]
	public void PanelsShowAndClose () {
		Command command = Designer.Start ();
		command.Show_GameObject (command.Reset_panel);
		Assert.True (command.Reset_panel.activeSelf);
		command.Close_GameObject (command.Reset_panel);
		Assert.False (command.Reset_panel.activeSelf);
	}
}
