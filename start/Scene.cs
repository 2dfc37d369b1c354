/*
 * Builds a fresh scene and returns its Command: the camera carrying Command, twenty models,
 * lights, reflection, panels, materials and UI controls are made and assigned to Command's fields,
 * then a canvas carries the other UI scripts with their fields filled. Slider and toggle events
 * are wired to Command's methods. Each new GameObject joins PlayerLoop when made, so this order is
 * the order in which Awake, Start and Update reach the scripts and the order in which Program.Find
 * searches.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds what the Unity scene held: every GameObject and component the scripts expect, inspector fields set and UI
/// events wired as the scene wired them. Art is blank placeholder textures.
/// </summary>
public static class Scene {

	public static Command Build () {
		// Clear empties the previous scene, coroutines and prefs, and Command's static control is
		// set to null with it, so a second Build starts from nothing.
		PlayerLoop.Clear ();
		Command.control = null;
		// Made first and kept active, so Camera.main, which takes the first active GameObject with
		// a Camera, returns this camera.
		GameObject camera = new GameObject ("Main Camera", typeof(Camera));
		Camera cam = camera.GetComponent<Camera> ();
		cam.transform.position = new Vector3 (100, 1, -10);
		cam.backgroundColor = new Color (0.19f, 0.3f, 0.47f);
		Command command = camera.AddComponent<Command> ();
		command.cam = cam;
		command.cursorTexture = new Texture2D (32, 32);

		// Model(n) leaves each model inactive; only Model_1 is turned on, and it becomes
		// Main_Model below.
		command.Model_1 = Model (1); command.Model_2 = Model (2); command.Model_3 = Model (3); command.Model_4 = Model (4);
		command.Model_5 = Model (5); command.Model_6 = Model (6); command.Model_7 = Model (7); command.Model_8 = Model (8);
		command.Model_9 = Model (9); command.Model_10 = Model (10); command.Model_11 = Model (11); command.Model_12 = Model (12);
		command.Model_13 = Model (13); command.Model_14 = Model (14); command.Model_15 = Model (15); command.Model_16 = Model (16);
		command.Model_17 = Model (17); command.Model_18 = Model (18); command.Model_19 = Model (19); command.Model_20 = Model (20);
		command.Model_1.SetActive (true);
		command.Main_Model = command.Model_1;

		command.light_3D = new GameObject ("Directional Light");
		command.light_3D.transform.position = new Vector3 (100, 3, 0);
		command.light_3D.transform.localEulerAngles = new Vector3 (50, 330, 0);
		// Starts inactive while Shadow_Toggle starts on.
		command.light_ShadowOff = new GameObject ("Directional Light ShadowOff");
		command.light_ShadowOff.transform.localEulerAngles = new Vector3 (50, 330, 0);
		command.light_ShadowOff.SetActive (false);
		command.Miror = new GameObject ("Miror");
		command.Ground = new GameObject ("Ground");
		command.Reflection_Object = new GameObject ("Reflection_Object", typeof(ReflectionProbe), typeof(RealtimeReflection));
		command.Reflection_Object.transform.position = new Vector3 (100, 0, 0);
		// The second argument is whether the panel starts active: the top image button starts
		// hidden, the other three shown.
		command.Reset_panel = Panel ("Reset_panel", false);
		command.Wizard_Window = Panel ("Wizard_Window", false);
		command.BG_Color = Panel ("BG_Color", false);
		command.Watermark_text = Panel ("Watermark_text", true);
		command.btn_top_img = Panel ("btn_top_img", false);
		command.btn_side_img = Panel ("btn_side_img", true);
		command.btn_back_img = Panel ("btn_back_img", true);
		command.btn_front_img = Panel ("btn_front_img", true);

		command.top = new Material ();
		command.side = new Material ();
		command.back = new Material ();
		command.front = new Material ();
		// One-pixel blank textures stand for the default cover art; the four materials start with
		// no texture.
		command.Default_top_Cover = new Texture2D (1, 1);
		command.Default_side_Cover = new Texture2D (1, 1);
		command.Default_back_Cover = new Texture2D (1, 1);
		command.Default_front_Cover = new Texture2D (1, 1);

		// Each handler drops the value it is given and calls the Command method with no argument.
		command.Xscale_Slider = Slider ("Xscale_Slider", 0, 1, v => command.Scale_Model ());
		command.Yscale_Slider = Slider ("Yscale_Slider", 0, 1, v => command.Scale_Model ());
		command.Zscale_Slider = Slider ("Zscale_Slider", 0, 1, v => command.Scale_Model ());
		command.X_Slider = Slider ("X_Slider", 0, 360, v => command.SubmitSliderSetting ());
		command.Y_Slider = Slider ("Y_Slider", 0, 360, v => command.SubmitSliderSetting ());
		command.Z_Slider = Slider ("Z_Slider", 0, 360, v => command.SubmitSliderSetting ());
		command.Light_Slider = Slider ("Light_Slider", 0, 360, v => command.Light_Rotate ());
		command.Zoom_Slider = Slider ("Zoom_Slider", 1, 110, v => command.Zooming ());
		command.Camera_Top_Slider = Slider ("Camera_Top_Slider", -20, 20, v => command.Camera_Top ());
		command.Camera_Left_Slider = Slider ("Camera_Left_Slider", -20, 20, v => command.Camera_Left ());
		command.Shadow_Toggle = Toggle ("Shadow_Toggle", true, v => command.Shadow ());
		command.Reflection_Toggle = Toggle ("Reflection_Toggle", true, v => command.Reflection ());
		command.BG_Toggle_Transparent = Toggle ("BG_Toggle_Transparent", true, v => command.Background_Transparent ());
		// The colour toggle has no handler of its own; only BG_Toggle_Transparent calls
		// Background_Transparent.
		command.BG_Toggle_Color = Toggle ("BG_Toggle_Color", false, null);

		GameObject canvas = new GameObject ("Canvas", typeof(RectTransform));
		Tab tab = canvas.AddComponent<Tab> ();
		tab.tab1 = Panel ("tab1", true);
		tab.tab2 = Panel ("tab2", true);
		tab.tab3 = Panel ("tab3", false);
		tab.tab4 = Panel ("tab4", false);
		// The cast holds because Panel makes its GameObject with a RectTransform, which the
		// GameObject constructor puts first as its transform.
		tab.White_Space = (RectTransform)Panel ("White_Space", true).transform;
		tab.Flash = Panel ("Flash", true);

		Watermark watermark = canvas.AddComponent<Watermark> ();
		// The same GameObject as Command's Watermark_text, so both scripts act on one object.
		watermark.Watermark_text = command.Watermark_text;
		watermark.btnRemove_Watermark = Panel ("btnRemove_Watermark", true);
		watermark.Order_Message = Panel ("Order_Message", false);
		watermark.Error_Message = Panel ("Error_Message", false);
		// The input field sits on its own active panel named code, so a typed line can reach it by
		// that name.
		watermark.code = Panel ("code", true).AddComponent<InputField> ();

		canvas.AddComponent<Save_Image> ().Gui_skin = new GUISkin ();
		canvas.AddComponent<Update_App> ();
		Button wizard = canvas.AddComponent<Button> ();
		wizard.skin = new GUISkin ();
		wizard.skin_Clear = new GUISkin ();
		wizard.book = new Texture2D (1, 1);
		canvas.AddComponent<Toolbar> ().cursorTexture = new Texture2D (32, 32);
		canvas.AddComponent<ScreenshotCamera> ().cam = cam;
		return command;
	}

	/// <summary>
	/// Each model sits at x = 100 like the camera and is taller by a tenth per number: Model(5)
	/// gets scale (1, 1.5, 0.2).
	/// </summary>
	static GameObject Model (int number) {
		GameObject model = new GameObject ("Model_" + number);
		model.transform.position = new Vector3 (100, 0, 0);
		model.transform.localScale = new Vector3 (1, 1 + number / 10f, 0.2f);
		model.SetActive (false);
		return model;
	}

	/// <summary>
	/// Passing RectTransform gives the panel a RectTransform in place of the plain Transform.
	/// </summary>
	static GameObject Panel (string name, bool active) {
		GameObject panel = new GameObject (name, typeof(RectTransform));
		panel.SetActive (active);
		return panel;
	}

	/// <summary>
	/// Each control gets its own active GameObject named after the field, so a line in Program can
	/// reach its components by that name.
	/// </summary>
	static Slider Slider (string name, float min, float max, System.Action<float> onValueChanged) {
		Slider slider = Panel (name, true).AddComponent<Slider> ();
		slider.minValue = min;
		slider.maxValue = max;
		slider.onValueChanged = onValueChanged;
		return slider;
	}

	static Toggle Toggle (string name, bool isOn, System.Action<bool> onValueChanged) {
		Toggle toggle = Panel (name, true).AddComponent<Toggle> ();
		toggle.isOn = isOn;
		toggle.onValueChanged = onValueChanged;
		return toggle;
	}
}
