/*
 * Each test builds a fresh scene with Designer.Start, then drives it as the interface would:
 * slider values, toggles, held buttons timed with PlayerLoop.Wait, and mouse input written into
 * PlayerLoop's static fields before a Frame. The Slider and Toggle stubs call onValueChanged only
 * when a value really changes, so an assignment reaches the scene only if it differs from the
 * current value.
 */
using System.Linq;
using System.Windows.Forms;
using UnityEngine;
using Xunit;

/// <summary>
/// Template, model, light, camera, background and About.
/// </summary>
public class EditTests {

	/// <summary>
	/// Gives the four face buttons' active flags in the order top, side, front, back, which is the
	/// order the expected arrays use.
	/// </summary>
	static bool[] FaceButtons (Command c) {
		return new[] { c.btn_top_img.activeSelf, c.btn_side_img.activeSelf, c.btn_front_img.activeSelf, c.btn_back_img.activeSelf };
	}

	static float Distance (Vector3 a, Vector3 b) {
		return (a - b).magnitude;
	}

	/// <summary>
	/// Xscale is set to 2 while Model_1 is shown, yet after the switch Model_1 is expected back at
	/// scale 1, so the change does not stay with the model left behind.
	/// </summary>
	[Fact]
	public void ChoosingATemplateSwapsModelsAndFaceButtons () {
		Command command = Designer.Start ();
		command.Xscale_Slider.value = 2;
		command.Set_Model (command.Model_11);
		Assert.True (command.Model_11.activeSelf);
		Assert.False (command.Model_1.activeSelf);
		Assert.Equal (1, command.Model_1.transform.localScale.x);
		Assert.Equal (new[] { true, true, true, true }, FaceButtons (command));
		// For Model_11 the Y scale slider is expected to run from 0.21 to 21 with its value at
		// 2.1: ten times the minimum and a tenth of the maximum.
		Assert.Equal (new[] { 0.21f, 21, 2.1f }, new[] { command.Yscale_Slider.minValue, command.Yscale_Slider.maxValue, command.Yscale_Slider.value });
		command.Set_Model (command.Model_3);
		Assert.Equal (new[] { false, false, true, false }, FaceButtons (command));
	}

	[Fact]
	public void SlidersTurnAndScaleTheModel () {
		Command command = Designer.Start ();
		command.X_Slider.value = 45;
		command.Y_Slider.value = 90;
		command.Zscale_Slider.value = 1;
		// Vector3.ToString prints two decimals, so comparing strings tolerates float error such as
		// in 1.1f while still checking each axis.
		Assert.Equal (new Vector3 (45, 90, 0).ToString (), command.Model_1.transform.localEulerAngles.ToString ());
		Assert.Equal (new Vector3 (1, 1.1f, 1).ToString (), command.Model_1.transform.localScale.ToString ());
	}

	[Fact]
	public void LightTurnsAndSwitches () {
		Command command = Designer.Start ();
		command.Light_Slider.value = 90;
		Assert.Equal (new Vector3 (50, 90, 0).ToString (), command.light_3D.transform.localEulerAngles.ToString ());
		Assert.Equal (90, command.light_ShadowOff.transform.localEulerAngles.y);
		command.Shadow_Toggle.isOn = false;
		Assert.False (command.light_3D.activeSelf);
		Assert.True (command.light_ShadowOff.activeSelf);
		command.Reflection_Toggle.isOn = false;
		Assert.False (command.Reflection_Object.activeSelf);
	}

	[Fact]
	public void CameraSlidersAndZoomButtonsMoveTheCamera () {
		Command command = Designer.Start ();
		// The camera starts at x 100, so a left offset of 3 is expected to give x 103; the top
		// slider's 5 becomes y, and z stays at -10.
		command.Camera_Top_Slider.value = 5;
		command.Camera_Left_Slider.value = 3;
		Assert.Equal (new Vector3 (103, 5, -10).ToString (), command.cam.transform.position.ToString ());
		command.Zoom_Slider.value = 30;
		Assert.Equal (30, command.cam.fieldOfView);
		command.ZoomIn (true);
		PlayerLoop.Wait (1);
		command.ZoomIn (false);
		Assert.Equal (20, command.cam.fieldOfView, 3);
		Assert.Equal (0.75f, command.Watermark_text.transform.localScale.x, 3);
		// From 2, a second of zooming in would pass 1, but the field of view is expected to stop
		// at 1; from 109, zooming out stops at 110.
		command.Zoom_Slider.value = 2;
		command.ZoomIn (true);
		PlayerLoop.Wait (1);
		Assert.Equal (1, command.cam.fieldOfView);
		command.ZoomIn (false);
		command.Zoom_Slider.value = 109;
		command.ZoomOut (true);
		PlayerLoop.Wait (1);
		Assert.Equal (110, command.cam.fieldOfView);
	}

	[Fact]
	public void ALicensedWatermarkStaysStill () {
		Command command = Designer.Start ();
		PlayerPrefs.SetInt ("pro", 1);
		command.ZoomIn (true);
		PlayerLoop.Wait (1);
		Assert.Equal (50, command.cam.fieldOfView, 3);
		Assert.Equal (1, command.Watermark_text.transform.localScale.x);
	}

	[Fact]
	public void CameraOrbitsTheModel () {
		Command command = Designer.Start ();
		Vector3 model = command.Model_1.transform.position;
		float distance = Distance (command.cam.transform.position, model);
		// The camera should move on a sphere around the model: the distance stays the same while
		// it climbs above 2.5, and holding down for as long brings y back to the starting 1.
		command.Up_Camera (true);
		PlayerLoop.Wait (1);
		command.Up_Camera (false);
		Assert.Equal (distance, Distance (command.cam.transform.position, model), 3);
		Assert.True (command.cam.transform.position.y > 2.5f);
		command.Down_Camera (true);
		PlayerLoop.Wait (1);
		command.Down_Camera (false);
		Assert.Equal (1, command.cam.transform.position.y, 3);
	}

	[Fact]
	public void WheelAndDragZoomAndOrbitInTheView () {
		Command command = Designer.Start ();
		// (512, 384) is the middle of the stub's 1024 by 768 screen, so the pointer lies inside
		// the view.
		Vector3 inView = new Vector3 (512, 384, 0);
		PlayerLoop.mousePosition = inView;
		PlayerLoop.axes ["Mouse ScrollWheel"] = -1;
		PlayerLoop.Frame ();
		Assert.Equal (59.2f, command.cam.fieldOfView, 3);
		Assert.Equal (59.2f, command.Zoom_Slider.value, 3);
		Assert.Equal (0.99f, command.Watermark_text.transform.localScale.x, 3);
		float distance = Distance (command.cam.transform.position, command.Model_1.transform.position);
		PlayerLoop.mousePosition = inView;
		// Dragging with Mouse X at 5 should orbit: the range to the model is kept, x leaves 100,
		// and the left slider shows x minus 100. The drag cursor is set for that frame and cleared
		// a frame later.
		PlayerLoop.mouseButton = true;
		PlayerLoop.axes ["Mouse X"] = 5;
		PlayerLoop.Frame ();
		Assert.Same (command.cursorTexture, UnityEngine.Cursor.current);
		Assert.Equal (distance, Distance (command.cam.transform.position, command.Model_1.transform.position), 3);
		Assert.NotEqual (100, command.cam.transform.position.x, 1);
		Assert.Equal (command.cam.transform.position.x - 100, command.Camera_Left_Slider.value);
		PlayerLoop.Frame ();
		Assert.Null (UnityEngine.Cursor.current);
	}

	[Fact]
	public void ADisabledScreenIgnoresTheMouse () {
		Command command = Designer.Start ();
		command.Disable_Screen (true);
		PlayerLoop.mousePosition = new Vector3 (512, 384, 0);
		PlayerLoop.axes ["Mouse ScrollWheel"] = -1;
		PlayerLoop.mouseButton = true;
		PlayerLoop.axes ["Mouse X"] = 5;
		PlayerLoop.Frame ();
		Assert.Equal (60, command.cam.fieldOfView);
		Assert.Equal (100, command.cam.transform.position.x);
	}

	[Fact]
	public void BackgroundShowsTheChosenColour () {
		Command command = Designer.Start ();
		Color start = command.cam.backgroundColor;
		command.BG_Toggle_Transparent.isOn = false;
		Assert.True (command.BG_Color.activeSelf);
		Assert.Equal (Color.white, command.cam.backgroundColor);
		// Answer is armed before the call because the colour dialog is modal and blocks until the
		// timer's handler picks a colour and clicks OK. The captured caption shows that the dialog
		// appeared.
		var asked = Designer.Answer (Designer.PickColor);
		command.Set_Background_Color ();
		Assert.Equal (new[] { "Color" }, asked);
		Assert.NotEqual (Color.white, command.cam.backgroundColor);
		command.BG_Toggle_Transparent.isOn = true;
		Assert.False (command.BG_Color.activeSelf);
		Assert.Equal (start, command.cam.backgroundColor);
	}

	[Fact]
	public void AboutOpensAndItsOkButtonHidesIt () {
		Command command = Designer.Start ();
		command.About ();
		Form about = System.Windows.Forms.Application.OpenForms.Cast<Form> ().Last (f => f.Text == "About");
		Assert.True (about.Visible);
		Assert.Contains (about.Controls.Cast<Control> (), c => c.Text.StartsWith ("Programming by"));
		Assert.Contains (about.Controls.OfType<LinkLabel> (), c => c.Text == "www.makersite.example");
		// After a frame, Ok must leave the window not visible. A window closed outright is
		// followed by a visible one on the next About.
		PlayerLoop.Frame ();
		Designer.Click (about, "Ok");
		Assert.False (about.Visible);
		command.About ();
		System.Windows.Forms.Application.OpenForms.Cast<Form> ().Last (f => f.Text == "About").Close ();
		command.About ();
		Assert.True (System.Windows.Forms.Application.OpenForms.Cast<Form> ().Last (f => f.Text == "About").Visible);
	}
}
