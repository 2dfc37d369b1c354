/*
 * Runs a Unity scene that shows one of twenty cover models and lets the user turn, scale, light,
 * zoom and orbit around it, set the background, and save or open the whole setup as a project
 * file. UI callbacks and FixedUpdate change transforms, the camera and sliders, and each edit sets
 * save_change; Load, Reset and OnApplicationQuit check that flag and go through Check_Save_Change
 * to ask the user first. Project state passes through one PlayerData object: SaveProject fills it
 * from sliders, toggles and transforms and writes it with BinaryFormatter, and Load_File_From_Path
 * reads it back, picks the model by name and pushes the values into the sliders and the scene. The
 * isstart flag brackets code that writes slider values, so the slider handlers ignore those
 * writes. Dialogs come from Windows Forms and from native open and save calls that take an
 * OpenFileName structure.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Globalization;
using UnityEngine.UI;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Awake keeps one instance in the static control field. Start, the UI callbacks and FixedUpdate
/// all work on the same fields, so the order of steps inside each method matters more than which
/// method runs first.
/// </summary>
public class Command : MonoBehaviour {

	/// <summary>
	/// The object.
	/// </summary>
	public GameObject Watermark_text;
	/// <summary>
	/// True when the scene differs from the last saved or opened project. Editing handlers and
	/// FixedUpdate set it; SaveProject, the end of Load_File_From_Path, Reset, Start and a No
	/// answer in Check_Save_Change clear it; Load, Reset and OnApplicationQuit read it before they
	/// discard the scene.
	/// </summary>
	bool save_change;
	/// <summary>
	/// Name of the shown model. A project file stores it, and Set_Model and Load_File_From_Path
	/// compare it with the names of Model_1 to Model_20, so those twenty names need to differ from
	/// each other.
	/// </summary>
	string Model_Name;
	public Texture2D      cursorTexture;
	public CursorMode     cursorMode = CursorMode.Auto;
	public GameObject Wizard_Window;
	/// <summary>
	/// The sliders hold the working copy of the model's scale and rotation. The handlers below copy
	/// them onto the scene, and SaveProject reads the sliders rather than the transforms.
	/// </summary>
	public Slider Xscale_Slider;
	public Slider Yscale_Slider;
	public Slider Zscale_Slider;
	public Slider X_Slider;
	public Slider Y_Slider;
	public Slider Z_Slider;
	public Slider Light_Slider;
	public Slider Zoom_Slider;
	/// <summary>
	/// Camera_Top_Slider holds the camera's world y. Camera_Left_Slider holds the camera's world x
	/// minus 100, and Camera_Left adds the 100 back.
	/// </summary>
	public Slider Camera_Top_Slider;
	public Slider Camera_Left_Slider;
	/// <summary>
	/// Chooses which of the two lights below is active.
	/// </summary>
	public Toggle Shadow_Toggle;
	public Toggle Reflection_Toggle;
	public GameObject Miror;
	public GameObject Main_Model;
	public GameObject Ground;
	public Camera cam;

	/// <summary>
	/// Shadow keeps exactly one of these two lights active, and Light_Rotate turns both alike, so
	/// switching shadows keeps the light direction.
	/// </summary>
	public GameObject light_3D;
	public GameObject light_ShadowOff;
	public GameObject Reflection_Object;
	public GameObject Reset_panel;

	/// <summary>
	/// The buttons.
	/// </summary>
	public GameObject btn_top_img;
	/// <summary>
	/// Set_Model shows only the cover buttons that fit the picked model.
	/// </summary>
	public GameObject btn_side_img;
	public GameObject btn_back_img;
	public GameObject btn_front_img;

	/// <summary>
	/// The materials.
	/// </summary>
	public Material top;
	/// <summary>
	/// Each material carries one cover. Set_Default and the start of a load put the default
	/// textures back on all four, and a load then replaces each one that has an image path.
	/// </summary>
	public Material side;
	public Material back;
	public Material front;

	/// <summary>
	/// The defaull  covers.
	/// </summary>
	public Texture Default_top_Cover;
	public Texture Default_side_Cover;
	public Texture Default_back_Cover;
	public Texture Default_front_Cover;

	/// <summary>
	/// The gameobject.
	/// </summary>
	public GameObject Model_1;
	/// <summary>
	/// These are the twenty models the user can pick from. Awake copies each one's starting
	/// transform into the matching BackUp_Model object, and Reset copies it back.
	/// </summary>
	public GameObject Model_2;
	public GameObject Model_3;
	public GameObject Model_4;
	public GameObject Model_5;
	public GameObject Model_6;
	public GameObject Model_7;
	public GameObject Model_8;
	public GameObject Model_9;
	public GameObject Model_10;
	public GameObject Model_11;
	public GameObject Model_12;
	public GameObject Model_13;
	public GameObject Model_14;
	public GameObject Model_15;
	public GameObject Model_16;
	public GameObject Model_17;
	public GameObject Model_18;
	public GameObject Model_19;
	public GameObject Model_20;
	/// <summary>
	/// These are empty scene objects that only hold a starting transform. They are made in Awake,
	/// one for each Model field.
	/// </summary>
	private GameObject BackUp_Model_1;
	private GameObject BackUp_Model_2;
	private GameObject BackUp_Model_3;
	private GameObject BackUp_Model_4;
	private GameObject BackUp_Model_5;
	private GameObject BackUp_Model_6;
	private GameObject BackUp_Model_7;
	private GameObject BackUp_Model_8;
	private GameObject BackUp_Model_9;
	private GameObject BackUp_Model_10;
	private GameObject BackUp_Model_11;
	private GameObject BackUp_Model_12;
	private GameObject BackUp_Model_13;
	private GameObject BackUp_Model_14;
	private GameObject BackUp_Model_15;
	private GameObject BackUp_Model_16;
	private GameObject BackUp_Model_17;
	private GameObject BackUp_Model_18;
	private GameObject BackUp_Model_19;
	private GameObject BackUp_Model_20;

	/// <summary>
	/// Background
	/// </summary>
	public Toggle BG_Toggle_Transparent;
	public Toggle BG_Toggle_Color;
	public GameObject BG_Color;
	/// <summary>
	/// This is the transform the current Main_Model had when it was picked. Set_Model,
	/// Load_File_From_Path and Reset put it back on that model before another one becomes
	/// Main_Model, so a hidden model keeps no edits.
	/// </summary>
	private Vector3 backup_posiotion;
	private Vector3 backup_rotate;
	private Vector3 backup_scale;
	/// <summary>
	/// Start captures these values. Reset returns the camera, the light and the zoom to the camera,
	/// light and zoom values among them.
	/// </summary>
	private Vector3 Default_posiotion;
	private Vector3 Default_rotate;
	private Vector3 Default_scale;
	private Vector3 Default_Light_posiotion;
	private Vector3 Default_Light_rotate;
	private Vector3 Default_Light_scale;
	private Vector3 Default_Camera_posiotion;
	private Vector3 Default_Camera_rotate;
	private Vector3 Default_Camera_scale;
	private float Default_Camera_Zoom;
	/// <summary>
	/// While this is true, SubmitSliderSetting, Scale_Model, Light_Rotate, Camera_Top, Camera_Left
	/// and Zooming do nothing, so code that fills sliders from the scene sets it around those
	/// writes.
	/// </summary>
	private bool isstart = true;
	/// <summary>
	/// These are held-button flags set by Up_Camera, Down_Camera, ZoomIn and ZoomOut. FixedUpdate
	/// applies one step on each fixed step for which a flag stays true.
	/// </summary>
	private bool UpCamera;
	private bool DownCamera;
	private bool ZoomIn_Bool;
	private bool ZoomOut_Bool;

	/// <summary>
	/// The  PlayerData
	/// </summary>
	PlayerData data = new PlayerData();

	/// <summary>
	/// The path
	/// </summary>
	string File_Address = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\New 3D Cover.3dcover";

	/// <summary>
	/// Color
	/// </summary>
	Color color = Color.white;
	Color Default_Color = Color.white;

	//Save Dialog Need
	bool dialog_result = true;
	/// <summary>
	/// Holds the instance kept by Awake. A second Command that wakes while this is set destroys its
	/// own object.
	/// </summary>
	public static Command control;
	bool wizard;
	private bool firsttime = true;
	/// <summary>
	/// Because this is static, the command-line text gathered in Start stays for the life of the
	/// process.
	/// </summary>
	private static string cmdInfo = string.Empty;

	/// <summary>
	/// About form
	/// </summary>
	System.Windows.Forms.Form form = new System.Windows.Forms.Form();

	/// <summary>
	/// Copies each model's starting world position, local rotation and local scale before Start or
	/// any user edit, so Reset can return all twenty to them. All twenty Model fields must be
	/// assigned, or the first missing one throws here.
	/// </summary>
	private void Awake ()
	{
		/// <summary>
		/// Backup models
		/// </summary>
		BackUp_Model_1 = new GameObject ("BackUp_Model_1");
		BackUp_Model_2 = new GameObject ("BackUp_Model_2");
		BackUp_Model_3 = new GameObject ("BackUp_Model_3");
		BackUp_Model_4 = new GameObject ("BackUp_Model_4");
		BackUp_Model_5 = new GameObject ("BackUp_Model_5");
		BackUp_Model_6 = new GameObject ("BackUp_Model_6");
		BackUp_Model_7 = new GameObject ("BackUp_Model_7");
		BackUp_Model_8 = new GameObject ("BackUp_Model_8");
		BackUp_Model_9 = new GameObject ("BackUp_Model_9");
		BackUp_Model_10 = new GameObject ("BackUp_Model_10");
		BackUp_Model_11 = new GameObject ("BackUp_Model_11");
		BackUp_Model_12 = new GameObject ("BackUp_Model_12");
		BackUp_Model_13 = new GameObject ("BackUp_Model_13");
		BackUp_Model_14 = new GameObject ("BackUp_Model_14");
		BackUp_Model_15 = new GameObject ("BackUp_Model_15");
		BackUp_Model_16 = new GameObject ("BackUp_Model_16");
		BackUp_Model_17 = new GameObject ("BackUp_Model_17");
		BackUp_Model_18 = new GameObject ("BackUp_Model_18");
		BackUp_Model_19 = new GameObject ("BackUp_Model_19");
		BackUp_Model_20 = new GameObject ("BackUp_Model_20");

		//===============================================
		BackUp_Model_1.transform.position = Model_1.transform.position;
		BackUp_Model_2.transform.position = Model_2.transform.position;
		BackUp_Model_3.transform.position = Model_3.transform.position;
		BackUp_Model_4.transform.position = Model_4.transform.position;
		BackUp_Model_5.transform.position = Model_5.transform.position;
		BackUp_Model_6.transform.position = Model_6.transform.position;
		BackUp_Model_7.transform.position = Model_7.transform.position;
		BackUp_Model_8.transform.position = Model_8.transform.position;
		BackUp_Model_9.transform.position = Model_9.transform.position;
		BackUp_Model_10.transform.position = Model_10.transform.position;
		BackUp_Model_11.transform.position = Model_11.transform.position;
		BackUp_Model_12.transform.position = Model_12.transform.position;
		BackUp_Model_13.transform.position = Model_13.transform.position;
		BackUp_Model_14.transform.position = Model_14.transform.position;
		BackUp_Model_15.transform.position = Model_15.transform.position;
		BackUp_Model_16.transform.position = Model_16.transform.position;
		BackUp_Model_17.transform.position = Model_17.transform.position;
		BackUp_Model_18.transform.position = Model_18.transform.position;
		BackUp_Model_19.transform.position = Model_19.transform.position;
		BackUp_Model_20.transform.position = Model_20.transform.position;

		//==========================================================
		BackUp_Model_1.transform.localEulerAngles = Model_1.transform.localEulerAngles;
		BackUp_Model_2.transform.localEulerAngles = Model_2.transform.localEulerAngles;
		BackUp_Model_3.transform.localEulerAngles = Model_3.transform.localEulerAngles;
		BackUp_Model_4.transform.localEulerAngles = Model_4.transform.localEulerAngles;
		BackUp_Model_5.transform.localEulerAngles = Model_5.transform.localEulerAngles;
		BackUp_Model_6.transform.localEulerAngles = Model_6.transform.localEulerAngles;
		BackUp_Model_7.transform.localEulerAngles = Model_7.transform.localEulerAngles;
		BackUp_Model_8.transform.localEulerAngles = Model_8.transform.localEulerAngles;
		BackUp_Model_9.transform.localEulerAngles = Model_9.transform.localEulerAngles;
		BackUp_Model_10.transform.localEulerAngles = Model_10.transform.localEulerAngles;
		BackUp_Model_11.transform.localEulerAngles = Model_11.transform.localEulerAngles;
		BackUp_Model_12.transform.localEulerAngles = Model_12.transform.localEulerAngles;
		BackUp_Model_13.transform.localEulerAngles = Model_13.transform.localEulerAngles;
		BackUp_Model_14.transform.localEulerAngles = Model_14.transform.localEulerAngles;
		BackUp_Model_15.transform.localEulerAngles = Model_15.transform.localEulerAngles;
		BackUp_Model_16.transform.localEulerAngles = Model_16.transform.localEulerAngles;
		BackUp_Model_17.transform.localEulerAngles = Model_17.transform.localEulerAngles;
		BackUp_Model_18.transform.localEulerAngles = Model_18.transform.localEulerAngles;
		BackUp_Model_19.transform.localEulerAngles = Model_19.transform.localEulerAngles;
		BackUp_Model_20.transform.localEulerAngles = Model_20.transform.localEulerAngles;

		//==========================================================
		BackUp_Model_1.transform.localScale = Model_1.transform.localScale;
		BackUp_Model_2.transform.localScale = Model_2.transform.localScale;
		BackUp_Model_3.transform.localScale = Model_3.transform.localScale;
		BackUp_Model_4.transform.localScale = Model_4.transform.localScale;
		BackUp_Model_5.transform.localScale = Model_5.transform.localScale;
		BackUp_Model_6.transform.localScale = Model_6.transform.localScale;
		BackUp_Model_7.transform.localScale = Model_7.transform.localScale;
		BackUp_Model_8.transform.localScale = Model_8.transform.localScale;
		BackUp_Model_9.transform.localScale = Model_9.transform.localScale;
		BackUp_Model_10.transform.localScale = Model_10.transform.localScale;
		BackUp_Model_11.transform.localScale = Model_11.transform.localScale;
		BackUp_Model_12.transform.localScale = Model_12.transform.localScale;
		BackUp_Model_13.transform.localScale = Model_13.transform.localScale;
		BackUp_Model_14.transform.localScale = Model_14.transform.localScale;
		BackUp_Model_15.transform.localScale = Model_15.transform.localScale;
		BackUp_Model_16.transform.localScale = Model_16.transform.localScale;
		BackUp_Model_17.transform.localScale = Model_17.transform.localScale;
		BackUp_Model_18.transform.localScale = Model_18.transform.localScale;
		BackUp_Model_19.transform.localScale = Model_19.transform.localScale;
		BackUp_Model_20.transform.localScale = Model_20.transform.localScale;

		/// <summary>
		/// Create
		/// </summary>
		try {
			// The first instance marks its object to survive scene loads and becomes control; any
			// later one destroys its own object. Any exception is only logged.
			if (control == null) {
				DontDestroyOnLoad (gameObject);
				control = this;
			} else if (control != this) {
				Destroy (gameObject);
			}
		} catch (Exception e) {		
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Runs after Awake. It records camera, light, zoom and background defaults from the scene as
	/// built in the editor, fills the sliders through Set_Default, and opens a project named on the
	/// command line if there is one.
	/// </summary>
	void Start ()
	{
		Default_posiotion = Main_Model.transform.position;
		Default_rotate = Main_Model.transform.localEulerAngles;
		Default_scale = Main_Model.transform.localScale;
		Default_Camera_posiotion = cam.transform.position;
		Default_Camera_rotate = cam.transform.localEulerAngles;
		Default_Camera_scale = cam.transform.localScale;
		Default_Light_posiotion = light_3D.transform.position;
		Default_Light_rotate = light_3D.transform.localEulerAngles;
		Default_Light_scale = light_3D.transform.localScale;
		Default_Camera_Zoom = cam.fieldOfView;
		// The zoom slider follows the camera's field of view, which is in degrees.
		Zoom_Slider.value = cam.fieldOfView;

		/// <summary>
		/// Default_Color
		/// </summary>
		Default_Color = cam.backgroundColor;
		// The saved channels are 0–255 values, as Set_Background_Color stores them.
		data.color_R_Data = Default_Color.r * 255;
		data.color_G_Data = Default_Color.g * 255;
		data.color_B_Data = Default_Color.b * 255;
		// Taking the name from the starting Main_Model means a project saved before any pick names
		// the scene's first model.
		Model_Name = Main_Model.name;

		/// <summary>
		/// Set Setting
		/// </summary>
		Set_Default ();
		save_change = false;

		// Each argument is appended to cmdInfo with no separator and then trimmed. Once the joined
		// text holds ".3dcover", the text after the separator string is taken as the path. For the
		// arguments X:\app\Deisgner.exe and Y:\a.3dcover, cmdInfo becomes
		// X:\app\Deisgner.exeY:\a.3dcover and the path is Y:\a.3dcover. Any further argument is
		// appended to the same text and the check runs again.
		string[] separator = new string[]{"Deisgner.exe"};
		String[] strTempArray = System.Environment.GetCommandLineArgs ();
		foreach (string cmd in strTempArray) {
			cmdInfo += cmd;
			cmdInfo = cmdInfo.Trim();
			if (cmdInfo.Contains (".3dcover")) {
				File_Address = cmdInfo.Split (separator, StringSplitOptions.None)[1];
				Load_File_From_Path (File_Address);
			}
		}
	}

	/// <summary>
	/// Opens the file of that fixed name on the Desktop without asking about unsaved changes.
	/// File.Open throws when the file is absent, and nothing here catches it.
	/// </summary>
	public void TEST_LOAD ()
	{
		File_Address = Environment.GetFolderPath (Environment.SpecialFolder.Desktop) + "\\New 3D Cover.3dcover";
		Load_File_From_Path (File_Address);
	}

	/// <summary>
	/// With the toggle on, the colour picker is hidden and the camera shows Default_Color. With it
	/// off, the picker is shown and the camera shows the last chosen color. Neither branch changes
	/// the colour stored in data.
	/// </summary>
	public void Background_Transparent ()
	{
		try {
			if (BG_Toggle_Transparent.isOn) {
				BG_Color.SetActive (false);
				cam.backgroundColor = Default_Color;
			} else {
				BG_Color.SetActive (true);
				cam.backgroundColor = color;
			}
			save_change = true;
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Shows the Windows colour dialog. On OK, the colour goes to the camera and its 0–255 channels
	/// go into data, so a pick of R 255, G 128, B 0 stores 255, 128 and 0. Any other result leaves
	/// everything as it was.
	/// </summary>
	public void Set_Background_Color ()
	{
		try {
			ColorDialog colorDialog = new ColorDialog ();
			DialogResult result = colorDialog.ShowDialog ();
			/// See if user pressed ok.
			if (result == DialogResult.OK) {
				/// Set form background to the selected color.
				RGBColor newColor = new RGBColor (colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B);
				color = newColor.getRGBColor;
				data.color_R_Data = colorDialog.Color.R;
				data.color_G_Data = colorDialog.Color.G;
				data.color_B_Data = colorDialog.Color.B;
				cam.backgroundColor = color;
				save_change = true;
			}
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Builds the About window in code: an OK button that hides it, a text label, and two link
	/// labels whose handlers open fixed targets. Showing it runs in its own try, so an error while
	/// building the window is logged and the form is still shown.
	/// </summary>
	public void About ()
	{
		try {
			// Each call makes a new form, so its controls are not added twice and a form closed
			// with its window's close button can open again.
			form.Dispose ();
			form = new System.Windows.Forms.Form ();
			/// Set about form
			System.Windows.Forms.Button button1 = new System.Windows.Forms.Button ();
			button1.Text = "Ok";
			button1.Left = 150;
			button1.Top = 150;
			button1.Click += new System.EventHandler (Close_Form);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size (75, 23);
			button1.TabIndex = 1;
			button1.UseVisualStyleBackColor = true;
			form.Controls.Add (button1);

			//=================================================
			System.Windows.Forms.Label label = new System.Windows.Forms.Label ();
			label.Text = "Programming by: Sam Porter" + "\n" + "\n" + "September , 2016";
			label.Left = 20;
			label.Top = 20;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label.Name = "lbl1";
			label.Size = new System.Drawing.Size (360, 50);
			label.TabIndex = 1;
			form.Controls.Add (label);

			//=================================================
			System.Windows.Forms.LinkLabel link = new System.Windows.Forms.LinkLabel ();
			link.Text = "www.makersite.example";
			link.LinkArea = new System.Windows.Forms.LinkArea (0, 22);
			link.Links.Add (24, 9, "http://www.makersite.example");
			link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (link_LinkClicked);
			link.Left = 20;
			link.Top = 100;
			link.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			link.Name = "link";
			link.Size = new System.Drawing.Size (360, 20);
			link.TabIndex = 1;
			form.Controls.Add (link);

			//=================================================
			System.Windows.Forms.LinkLabel email = new System.Windows.Forms.LinkLabel ();
			email.Text = "support@makersite.example";
			email.LinkArea = new System.Windows.Forms.LinkArea (0, 22);
			email.Links.Add (24, 9, "mailto:support@makersite.example");
			email.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (email_LinkClicked);
			email.Left = 20;
			email.Top = 80;
			email.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			email.Name = "email";
			email.Size = new System.Drawing.Size (360, 20);
			email.TabIndex = 1;
			form.Controls.Add (email);

			//==============================================================
			form.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			form.ClientSize = new System.Drawing.Size (400, 200);
			form.Name = "Form1";
			form.ResumeLayout (false);
			form.Text = "About";
			form.MaximizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		} catch (Exception exc) {
			Debug.Log (exc);
		}

		try {
			form.Show ();
		} catch (Exception exc) {
			Debug.Log (exc);
		}

		form.Visible = true;
	}



	/// <summary>
	/// About form
	/// </summary>
	private void Close_Form (System.Object sender, System.EventArgs e)
	{
		// Hiding keeps the form object alive. The next About call disposes it and builds a new
		// one.
		form.Visible = false;
	}

	/// <summary>
	/// Both link handlers ignore the link data set up in About and hand a fixed target to the
	/// shell, which opens it with the default program for that kind of target.
	/// </summary>
	private void link_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{       
		System.Diagnostics.Process.Start ("http://www.productsite.example");
	}

	private void email_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		System.Diagnostics.Process.Start ("mailto:support@productsite.example");
	}

	public void Open_Website ()
	{
		System.Diagnostics.Process.Start ("http://www.productsite.example");
	}

	public void Open_Email ()
	{
		System.Diagnostics.Process.Start ("mailto:support@productsite.example");
	}

	/// <summary>
	/// The path is built from the process's current directory, so help.html is found only when that
	/// directory is the one that holds it.
	/// </summary>
	public void Open_Help ()
	{
		System.Diagnostics.Process.Start (Environment.CurrentDirectory + "\\help.html");
	}

	/// <summary>
	/// These are generic helpers for UI events that show or hide any object passed in.
	/// </summary>
	public void Show_GameObject (GameObject gameobject)
	{
		gameobject.SetActive (true);
	}

	public void Close_GameObject (GameObject gameobject)
	{
		gameobject.SetActive (false);
	}

	public void Wizard_Enable (bool value)
	{
		/// <summary>
		/// Save Wisard
		/// </summary>
		wizard = value;
	}

	/// <summary>
	/// Set Default
	/// </summary>
	private void Set_Default ()
	{
		Memory_Clean.minimizeMemory ();
		isstart = true;

		/// <summary>
		/// Set target
		/// </summary>
		target = Main_Model.GetComponent<Transform> ();

		/// <summary>
		/// Set Slider
		/// </summary>
		Xscale_Slider.minValue = Main_Model.transform.localScale.x / 10;
		Xscale_Slider.maxValue = Main_Model.transform.localScale.x * 10;
		Yscale_Slider.minValue = Main_Model.transform.localScale.y / 10;
		Yscale_Slider.maxValue = Main_Model.transform.localScale.y * 10;
		Zscale_Slider.minValue = Main_Model.transform.localScale.z / 10;
		Zscale_Slider.maxValue = Main_Model.transform.localScale.z * 10;

		Xscale_Slider.value = Main_Model.transform.localScale.x;
		Yscale_Slider.value = Main_Model.transform.localScale.y;
		Zscale_Slider.value = Main_Model.transform.localScale.z;
		X_Slider.value = Main_Model.transform.localEulerAngles.x;
		Y_Slider.value = Main_Model.transform.localEulerAngles.y;
		Z_Slider.value = Main_Model.transform.localEulerAngles.z;
		Light_Slider.value = light_3D.transform.localEulerAngles.y;
		Zoom_Slider.value = cam.fieldOfView;
		Camera_Top_Slider.value = cam.transform.position.y;
		// The 100 offset matches Camera_Left: a camera at x 103 gives a slider value of 3.
		Camera_Left_Slider.value = cam.transform.position.x - 100;
		backup_posiotion = Main_Model.transform.position;
		backup_rotate = Main_Model.transform.localEulerAngles;
		backup_scale = Main_Model.transform.localScale;

		/// <summary>
		/// Front Back Top Side
		/// </summary>
		front.mainTexture = Default_front_Cover;
		back.mainTexture = Default_back_Cover;
		top.mainTexture = Default_top_Cover;
		side.mainTexture = Default_side_Cover;

		isstart = false;
	}

	/// <summary>
	/// Reset
	/// </summary>
	public void Reset (string action)
	{
		/// <summary>
		/// Check Save change
		/// </summary>
		if (save_change) {
			Check_Save_Change ("New");
		} else {
			Memory_Clean.minimizeMemory ();
			isstart = true;

			Main_Model.SetActive (false);
			// With the path cleared, the next save dialog opens with an empty name and
			// Check_Save_Change shows the default project name.
			File_Address = null;
			save_change = false;

			// Every model gets back the transform Awake copied, not only the shown one.
			Model_1.transform.position = BackUp_Model_1.transform.position;
			Model_2.transform.position = BackUp_Model_2.transform.position;
			Model_3.transform.position = BackUp_Model_3.transform.position;
			Model_4.transform.position = BackUp_Model_4.transform.position;
			Model_5.transform.position = BackUp_Model_5.transform.position;
			Model_6.transform.position = BackUp_Model_6.transform.position;
			Model_7.transform.position = BackUp_Model_7.transform.position;
			Model_8.transform.position = BackUp_Model_8.transform.position;
			Model_9.transform.position = BackUp_Model_9.transform.position;
			Model_10.transform.position = BackUp_Model_10.transform.position;
			Model_11.transform.position = BackUp_Model_11.transform.position;
			Model_12.transform.position = BackUp_Model_12.transform.position;
			Model_13.transform.position = BackUp_Model_13.transform.position;
			Model_14.transform.position = BackUp_Model_14.transform.position;
			Model_15.transform.position = BackUp_Model_15.transform.position;
			Model_16.transform.position = BackUp_Model_16.transform.position;
			Model_17.transform.position = BackUp_Model_17.transform.position;
			Model_18.transform.position = BackUp_Model_18.transform.position;
			Model_19.transform.position = BackUp_Model_19.transform.position;
			Model_20.transform.position = BackUp_Model_20.transform.position;			

			Model_1.transform.localEulerAngles = BackUp_Model_1.transform.localEulerAngles;
			Model_2.transform.localEulerAngles = BackUp_Model_2.transform.localEulerAngles;
			Model_3.transform.localEulerAngles = BackUp_Model_3.transform.localEulerAngles;
			Model_4.transform.localEulerAngles = BackUp_Model_4.transform.localEulerAngles;
			Model_5.transform.localEulerAngles = BackUp_Model_5.transform.localEulerAngles;
			Model_6.transform.localEulerAngles = BackUp_Model_6.transform.localEulerAngles;
			Model_7.transform.localEulerAngles = BackUp_Model_7.transform.localEulerAngles;
			Model_8.transform.localEulerAngles = BackUp_Model_8.transform.localEulerAngles;
			Model_9.transform.localEulerAngles = BackUp_Model_9.transform.localEulerAngles;
			Model_10.transform.localEulerAngles = BackUp_Model_10.transform.localEulerAngles;
			Model_11.transform.localEulerAngles = BackUp_Model_11.transform.localEulerAngles;
			Model_12.transform.localEulerAngles = BackUp_Model_12.transform.localEulerAngles;
			Model_13.transform.localEulerAngles = BackUp_Model_13.transform.localEulerAngles;
			Model_14.transform.localEulerAngles = BackUp_Model_14.transform.localEulerAngles;
			Model_15.transform.localEulerAngles = BackUp_Model_15.transform.localEulerAngles;
			Model_16.transform.localEulerAngles = BackUp_Model_16.transform.localEulerAngles;
			Model_17.transform.localEulerAngles = BackUp_Model_17.transform.localEulerAngles;
			Model_18.transform.localEulerAngles = BackUp_Model_18.transform.localEulerAngles;
			Model_19.transform.localEulerAngles = BackUp_Model_19.transform.localEulerAngles;
			Model_20.transform.localEulerAngles = BackUp_Model_20.transform.localEulerAngles;	

			Model_1.transform.localScale = BackUp_Model_1.transform.localScale;
			Model_2.transform.localScale = BackUp_Model_2.transform.localScale;
			Model_3.transform.localScale = BackUp_Model_3.transform.localScale;
			Model_4.transform.localScale = BackUp_Model_4.transform.localScale;
			Model_5.transform.localScale = BackUp_Model_5.transform.localScale;
			Model_6.transform.localScale = BackUp_Model_6.transform.localScale;
			Model_7.transform.localScale = BackUp_Model_7.transform.localScale;
			Model_8.transform.localScale = BackUp_Model_8.transform.localScale;
			Model_9.transform.localScale = BackUp_Model_9.transform.localScale;
			Model_10.transform.localScale = BackUp_Model_10.transform.localScale;
			Model_11.transform.localScale = BackUp_Model_11.transform.localScale;
			Model_12.transform.localScale = BackUp_Model_12.transform.localScale;
			Model_13.transform.localScale = BackUp_Model_13.transform.localScale;
			Model_14.transform.localScale = BackUp_Model_14.transform.localScale;
			Model_15.transform.localScale = BackUp_Model_15.transform.localScale;
			Model_16.transform.localScale = BackUp_Model_16.transform.localScale;
			Model_17.transform.localScale = BackUp_Model_17.transform.localScale;
			Model_18.transform.localScale = BackUp_Model_18.transform.localScale;
			Model_19.transform.localScale = BackUp_Model_19.transform.localScale;
			Model_20.transform.localScale = BackUp_Model_20.transform.localScale;

			/// <summary>
			/// Set
			/// </summary>
			Main_Model.transform.position = backup_posiotion;
			Main_Model.transform.localEulerAngles = backup_rotate;
			Main_Model.transform.localScale = backup_scale;

			/// <summary>
			/// Set Default Setting
			/// </summary>
			Default_posiotion = Main_Model.transform.position;
			Default_rotate = Main_Model.transform.localEulerAngles;
			Default_scale = Main_Model.transform.localScale;
			// The camera, light and field of view go back to what Start captured.
			cam.transform.position = Default_Camera_posiotion;
			cam.transform.localEulerAngles = Default_Camera_rotate;
			cam.transform.localScale = Default_Camera_scale;						
			light_3D.transform.position = Default_Light_posiotion;
			light_3D.transform.localEulerAngles = Default_Light_rotate;
			light_3D.transform.localScale = Default_Light_scale;			
			cam.fieldOfView = Default_Camera_Zoom;
			Main_Model = Model_1;
			Main_Model.transform.position = BackUp_Model_1.transform.position;
			Main_Model.transform.localEulerAngles = BackUp_Model_1.transform.localEulerAngles;
			Main_Model.transform.localScale = BackUp_Model_1.transform.localScale;

			/// <summary>
			/// Buttons
			/// </summary>
			btn_top_img.SetActive (false);
			btn_side_img.SetActive (true);
			btn_front_img.SetActive (true);
			btn_back_img.SetActive (true);

			/// <summary>
			/// Set Background all setting
			/// </summary>
			BG_Color.SetActive (false);
			cam.backgroundColor = Default_Color;
			BG_Toggle_Transparent.isOn = true;
			Shadow_Toggle.isOn = true;
			Shadow ();

			isstart = false;

			/// <summary>
			/// Set
			/// </summary>
			Set_Default ();
			Reset_panel.SetActive (false);

			/// <summary>
			/// End
			/// </summary>
			Main_Model.SetActive (true);
			save_change = false;			
		}		
	}

	/// <summary>
	/// Runs on every physics step. It handles the Ctrl+S, Ctrl+O and Ctrl+N shortcuts, held-button
	/// camera tilt and zoom, mouse-wheel zoom and left-drag orbit. Nothing runs while
	/// Disable_Screen has set disableScreen.
	/// </summary>
	private void FixedUpdate ()
	{
		if (disableScreen) {
			return;
		}

		if (Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl)) {
			if (Input.GetKeyDown (KeyCode.S)) {
				Save ();
			}
		}
			
		if (Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl)) {
			if (Input.GetKeyDown (KeyCode.O)) {
				Load ();
			}
		}
			
		// Ctrl+N goes through Reset, which asks about unsaved changes before clearing anything.
		if (Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl)) {
			if (Input.GetKeyDown (KeyCode.N)) {
				Reset (string.Empty);
			}
		}

		// Orbits the camera around the model's position about the world x axis at 10 degrees per
		// second of fixed time. DownCamera uses Vector3.left, the negative x axis, to turn the
		// other way. The camera sliders are not refreshed here.
		if (UpCamera) {
			cam.transform.RotateAround (
				Main_Model.transform.position,
				Vector3.right,
				10 * Time.deltaTime
			);
			save_change = true;
		}
			
		if (DownCamera) {
			cam.transform.RotateAround (
				Main_Model.transform.position,
				Vector3.left,
				10 * Time.deltaTime
			);
			save_change = true;
		}
			
		// Each fixed step takes 0.2 degrees off the field of view, so at a fixed step of 0.02 s a
		// held button narrows it by 10 degrees per second. The slider receives the value before
		// the clamp to 1–110: a view of 1.1 becomes 0.9, the slider gets 0.9, and then the view is
		// set to 1.
		if (ZoomIn_Bool) {
			cam.fieldOfView = cam.fieldOfView - 0.2f;
			/// <summary>
			/// Set Zoom Slider
			/// </summary>
			Zoom_Slider.value = cam.fieldOfView;

			if (cam.fieldOfView <= 1) {
				cam.fieldOfView = 1;
			}

			if (cam.fieldOfView >= 110) {
				cam.fieldOfView = 110;
			}
			/// <summary>
			/// Watermark
			/// </summary>
			if (PlayerPrefs.GetInt ("pro", 0) == 0 && cam.fieldOfView >= 10) {
				Watermark_text.transform.localScale = new Vector3 (Watermark_text.transform.localScale.x - 0.005f, Watermark_text.transform.localScale.y - 0.005f, Watermark_text.transform.localScale.z);
			}

			save_change = true;
		}
			
		if (ZoomOut_Bool) {
			cam.fieldOfView = cam.fieldOfView + 0.2f;
			/// <summary>
			/// Set Zoom Slider
			/// </summary>
			Zoom_Slider.value = cam.fieldOfView;

			if (cam.fieldOfView <= 1) {
				cam.fieldOfView = 1;
			}

			if (cam.fieldOfView >= 110) {
				cam.fieldOfView = 110;
			}
			save_change = true;
			/// <summary>
			/// Watermark
			/// </summary>
			if (PlayerPrefs.GetInt ("pro", 0) == 0 && cam.fieldOfView >= 10) {
				Watermark_text.transform.localScale = new Vector3 (Watermark_text.transform.localScale.x + 0.005f, Watermark_text.transform.localScale.y + 0.005f, Watermark_text.transform.localScale.z);
			}
		}

		// Outside a drag, the mouse counts as over the view when it is more than 100 pixels right
		// of the camera rect's left edge and below the rect's height. A drag sets checkCurser, so
		// the drag keeps working after the pointer leaves that area.
		if (!checkCurser) {
			if (Input.mousePosition.x > cam.pixelRect.x + 100 && Input.mousePosition.y < cam.pixelRect.height) {
				EnableCurser = true;
			} else {
				EnableCurser = false;
			}
		}

		if (EnableCurser) {
			/// Curse Wheel zoom in out
			if (Input.GetAxis ("Mouse ScrollWheel") < 0) {
				cam.fieldOfView = cam.fieldOfView - 0.8f;
				/// <summary>
				/// Set Zoom Slider
				/// </summary>
				Zoom_Slider.value = cam.fieldOfView;

				if (cam.fieldOfView <= 1) {
					cam.fieldOfView = 1;
				}

				if (cam.fieldOfView >= 110) {
					cam.fieldOfView = 110;
				}
				save_change = true;
				/// <summary>
				/// Watermark
				/// </summary>
				if (PlayerPrefs.GetInt ("pro", 0) == 0 && cam.fieldOfView >= 10) {
					Watermark_text.transform.localScale = new Vector3 (Watermark_text.transform.localScale.x - 0.01f, Watermark_text.transform.localScale.y - 0.01f, Watermark_text.transform.localScale.z);
				}
			}
			if (Input.GetAxis ("Mouse ScrollWheel") > 0) {
				cam.fieldOfView = cam.fieldOfView + 0.8f;
				/// <summary>
				/// Set Zoom Slider
				/// </summary>
				Zoom_Slider.value = cam.fieldOfView;

				if (cam.fieldOfView <= 1) {
					cam.fieldOfView = 1;
				}

				if (cam.fieldOfView >= 110) {
					cam.fieldOfView = 110;
				}				
				save_change = true;
				/// <summary>
				/// Watermark
				/// </summary>
				if (PlayerPrefs.GetInt ("pro", 0) == 0 && cam.fieldOfView >= 10) {
					Watermark_text.transform.localScale = new Vector3 (Watermark_text.transform.localScale.x + 0.01f, Watermark_text.transform.localScale.y + 0.01f, Watermark_text.transform.localScale.z);
				}
			}

			// While the left button is held, the object this component sits on looks at target and
			// turns around target's position: about world up by Mouse X and about world left by
			// Mouse Y, each times speed_rotate degrees. With speed_rotate at 2, a Mouse X of 3
			// turns it 6 degrees. The camera sliders are then refreshed from cam.
			if (Input.GetMouseButton (0)) {				
				UnityEngine.Cursor.SetCursor (cursorTexture, hotSpot, cursorMode);
				this.transform.LookAt (target);
				this.transform.RotateAround (target.position, Vector3.up, Input.GetAxis ("Mouse X") * speed_rotate);
				this.transform.RotateAround (target.position, Vector3.left, Input.GetAxis ("Mouse Y") * speed_rotate);
				EnableCurser = true;
				checkCurser = true;

				/// <summary>
				/// Camera Values update
				/// </summary>
				Camera_Top_Slider.value = cam.transform.position.y;
				Camera_Left_Slider.value = cam.transform.position.x - 100;
				save_change = true;
			} else {
				WaitToLookAt = false;
				EnableCurser = false;
				checkCurser = false;
				UnityEngine.Cursor.SetCursor (null, Vector2.zero, cursorMode);
			}
		}
	}


	/// <summary>
	/// Sets WaitToLookAt half a second after it is started as a coroutine.
	/// </summary>
	IEnumerator Wait_to_LookAt ()
	{
		yield return new WaitForSeconds (0.5f);
		WaitToLookAt = true;
	}
		
	bool disableScreen;
	bool WaitToLookAt;


	public Vector2 hotSpot = Vector2.zero;
	/// <summary>
	/// Degrees turned per unit of mouse axis movement during a drag.
	/// </summary>
	public float speed_rotate = 2;
	Transform target;
	Vector3 camPos;

	bool checkCurser;
	bool EnableCurser;

	/// <summary>
	/// While true, FixedUpdate returns at once, which also turns off the keyboard shortcuts.
	/// </summary>
	public void Disable_Screen (bool value)
	{
		disableScreen = value;
	}

	/// <summary>
	/// The zoom flag stays set until this is called again with false, so a press and a release each
	/// need a call.
	/// </summary>
	public void ZoomIn (bool value)
	{
		ZoomIn_Bool = value;
	}

	public void ZoomOut (bool value)
	{
		ZoomOut_Bool = value;
	}

	/// <summary>
	/// Applies the three rotation sliders as the model's local Euler angles, in degrees.
	/// </summary>
	public void SubmitSliderSetting ()
	{
		try {			
			if (!isstart) {					
				Main_Model.transform.localEulerAngles = new Vector3 (X_Slider.value, Y_Slider.value, Z_Slider.value);	
				save_change = true;
			}
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Applies the three scale sliders as the model's local scale, within the range Set_Model,
	/// Set_Default or a load gave them.
	/// </summary>
	public void Scale_Model ()
	{
		try {			
			if (!isstart) {				
				Main_Model.transform.localScale = new Vector3 (Xscale_Slider.value, Yscale_Slider.value, Zscale_Slider.value);
				save_change = true;
			}
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Keeps the light's x and z angles and replaces only y with the slider, then gives both lights
	/// the same angles.
	/// </summary>
	public void Light_Rotate ()
	{
		try {			
			if (!isstart) {				
				Vector3 light = new Vector3 (light_3D.transform.localEulerAngles.x, Light_Slider.value, light_3D.transform.localEulerAngles.z);
				light_3D.transform.localEulerAngles = light;
				light_ShadowOff.transform.localEulerAngles = light;
				save_change = true;
			}
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// The camera keeps orbiting in FixedUpdate until this is called with false; Down_Camera works
	/// the same way.
	/// </summary>
	public void Up_Camera (bool on_Rotate)
	{
		UpCamera = on_Rotate;
	}

	public void Down_Camera (bool on_Rotate)
	{
		DownCamera = on_Rotate;
	}

	/// <summary>
	/// Moves the camera only along world y, keeping its x and z.
	/// </summary>
	public void Camera_Top ()
	{
		try {			
			if (!isstart) {				
				cam.transform.position = new Vector3 (cam.transform.position.x, Camera_Top_Slider.value, cam.transform.position.z);
				save_change = true;
			}
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Adds back the 100 that the slider leaves out: a slider value of 3 puts the camera at x 103.
	/// </summary>
	public void Camera_Left ()
	{
		try {			
			if (!isstart) {				
				cam.transform.position = new Vector3 (Camera_Left_Slider.value + 100, cam.transform.position.y, cam.transform.position.z);
				save_change = true;
			}
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Sets the field of view straight from the slider, without the 1–110 clamp that FixedUpdate
	/// applies.
	/// </summary>
	public void Zooming ()
	{
		try {			
			if (!isstart) {				
				cam.fieldOfView = Zoom_Slider.value;
				save_change = true;
			}
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Exactly one light is active after this: light_3D when the toggle is on and light_ShadowOff
	/// when it is off.
	/// </summary>
	public void Shadow ()
	{
		try {
			if (Shadow_Toggle.isOn) {
				light_3D.SetActive (true);
				light_ShadowOff.SetActive (false);				
			} else {
				light_3D.SetActive (false);
				light_ShadowOff.SetActive (true);			
			}
			save_change = true;
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Shows the reflection object only while the toggle is on. Like the other handlers, this marks
	/// the project changed.
	/// </summary>
	public void Reflection ()
	{
		try {
			if (Reflection_Toggle.isOn) {
				Reflection_Object.SetActive (true);
			} else {
				Reflection_Object.SetActive (false);
			}
			save_change = true;
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Set Game OBJECT
	/// </summary>
	public void Set_Model (GameObject model)
	{
		Memory_Clean.minimizeMemory ();
		try {
			/// <summary>
			/// Reset First model
			/// </summary>
			Main_Model.SetActive (false);
			Main_Model.transform.position = backup_posiotion;
			Main_Model.transform.localEulerAngles = backup_rotate;
			Main_Model.transform.localScale = backup_scale;
			/// <summary>
			/// set model 
			/// </summary>
			Main_Model = model;
			// isstart stays set from here until every slider is filled, so the handlers do not
			// write half-set values back onto the new model.
			isstart = true;
			Model_Name = model.name;

			/// <summary>
			/// Set Slider
			/// </summary>
			Xscale_Slider.minValue = Main_Model.transform.localScale.x / 10;
			Xscale_Slider.maxValue = Main_Model.transform.localScale.x * 10;
			Yscale_Slider.minValue = Main_Model.transform.localScale.y / 10;
			Yscale_Slider.maxValue = Main_Model.transform.localScale.y * 10;
			Zscale_Slider.minValue = Main_Model.transform.localScale.z / 10;
			Zscale_Slider.maxValue = Main_Model.transform.localScale.z * 10;

			Xscale_Slider.value = Main_Model.transform.localScale.x;
			Yscale_Slider.value = Main_Model.transform.localScale.y;
			Zscale_Slider.value = Main_Model.transform.localScale.z;
			X_Slider.value = Main_Model.transform.localEulerAngles.x;
			Y_Slider.value = Main_Model.transform.localEulerAngles.y;
			Z_Slider.value = Main_Model.transform.localEulerAngles.z;
			Light_Slider.value = light_3D.transform.localEulerAngles.y;
			Zoom_Slider.value = cam.fieldOfView;
			Camera_Top_Slider.value = cam.transform.position.y;
			/// <summary>
			/// Camera is 100
			/// </summary>
			Camera_Left_Slider.value = cam.transform.position.x - 100;
			backup_posiotion = Main_Model.transform.position;
			backup_rotate = Main_Model.transform.localEulerAngles;
			backup_scale = Main_Model.transform.localScale;
			isstart = false;

			/// <summary>
			/// Buttons
			/// </summary>
			btn_top_img.SetActive (false); 
			btn_side_img.SetActive (false);
			btn_front_img.SetActive (false);
			btn_back_img.SetActive (false);

			/// <summary>
			/// Model_1
			/// </summary>
			if (Model_Name == Model_1.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (true);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (true); 
			}

			/// <summary>
			/// Model_2
			/// </summary>
			if (Model_Name == Model_2.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (true);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (true); 
			}

			/// <summary>
			/// Model_3
			/// </summary>
			if (Model_Name == Model_3.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}

			/// <summary>
			/// Model_4
			/// </summary>
			if (Model_Name == Model_4.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (true); 
			}

			/// <summary>
			/// Model_5
			/// </summary>
			if (Model_Name == Model_5.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (true); 
			}

			/// <summary>
			/// Model_6
			/// </summary>
			if (Model_Name == Model_6.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_7
			/// </summary>
			if (Model_Name == Model_7.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_8
			/// </summary>
			if (Model_Name == Model_8.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_9
			/// </summary>
			if (Model_Name == Model_9.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_10
			/// </summary>
			if (Model_Name == Model_10.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}

			/// <summary>
			/// Model_11
			/// </summary>
			if (Model_Name == Model_11.name) {
				btn_top_img.SetActive (true);
				btn_side_img.SetActive (true);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (true); 
			}

			/// <summary>
			/// Model_12
			/// </summary>
			if (Model_Name == Model_12.name) {
				btn_top_img.SetActive (true);
				btn_side_img.SetActive (true);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (true); 
			}
			/// <summary>
			/// Model_13
			/// </summary>
			if (Model_Name == Model_13.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_14
			/// </summary>
			if (Model_Name == Model_14.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_15
			/// </summary>
			if (Model_Name == Model_15.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_16
			/// </summary>
			if (Model_Name == Model_16.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_17
			/// </summary>
			if (Model_Name == Model_17.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_18
			/// </summary>
			if (Model_Name == Model_18.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}
			/// <summary>
			/// Model_19
			/// </summary>
			if (Model_Name == Model_19.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}

			/// <summary>
			/// Model_20
			/// </summary>
			if (Model_Name == Model_20.name) {
				btn_top_img.SetActive (false);
				btn_side_img.SetActive (false);
				btn_front_img.SetActive (true);
				btn_back_img.SetActive (false); 
			}

			// The mouse drag in FixedUpdate now orbits around the new model.
			target = Main_Model.GetComponent<Transform> ();
			Main_Model.SetActive (true);
		} catch (Exception e) {		
			Debug.Log (e);
		}
	}

	/// <summary>
	/// Window Save Dialog
	/// </summary>
	public void Save ()
	{
		Memory_Clean.minimizeMemory ();
		try {
			OpenFileName ofn = new OpenFileName ();
			// The native call reads the structure's size from this field, so it is set from the
			// marshalled layout.
			ofn.structSize = Marshal.SizeOf (ofn);
			// The filter is a list of description and pattern pairs, each ended by a null
			// character, as the Win32 file dialogs expect.
			ofn.filter = "3D Cover (*.3dcover)" + '\0' + "*.3dcover" + '\0';
			// These empty buffers are where the dialog writes the chosen path and title, and
			// maxFile and maxFileTitle give their lengths in characters.
			ofn.file = new string (new char[256]);
			ofn.maxFile = ofn.file.Length;
			ofn.fileTitle = new string (new char[64]);
			ofn.maxFileTitle = ofn.fileTitle.Length;
			ofn.initialDir = Environment.GetFolderPath (Environment.SpecialFolder.MyDocuments);
			ofn.title = "Save Project";
			ofn.flags =
				0x00080000 | // OFN_EXPLORER
				0x00000800 | // OFN_PATHMUSTEXIST
				0x00000200 | // OFN_ALLOWMULTISELECT
			0x00000008;   // OFN_NOCHANGEDIR
			// The current project path goes before the empty buffer so the dialog opens on the last
			// file and still has maxFile characters to write the chosen name into. When File_Address
			// is null after a reset, only the empty buffer is left.
			ofn.file = File_Address + ofn.file;
			if (DllTest.GetSaveFileName (ofn)) {
				string name = ofn.file;
				// Every ".3dcover" is removed and one is appended, so both "a" and "a.3dcover"
				// become "a.3dcover". Because the removal is not limited to the end, "x.3dcover\a"
				// becomes "x\a.3dcover".
				name = name.Replace (".3dcover", string.Empty);
				name += ".3dcover";

				if (File.Exists (name)) {
					DialogResult result = MessageBox.Show (
						                      "The '" + name + "' file already exists. Do you want to overwrite it?",
						                      "File Already Exists",
						                      MessageBoxButtons.YesNoCancel,
						                      MessageBoxIcon.Question
					                      );
					if (result == DialogResult.Yes) {
						SaveProject (name);
					}
				} else {
					SaveProject (name);
				}
			} 
		} catch (Exception e) {
			Debug.Log (e);
		}
	}

	/// <summary>
	/// File.Create replaces any existing file and File_Address takes the new path. Scale and
	/// rotation come from the sliders; the light and camera transforms are stored as two-decimal
	/// text through Vector3ToString; the cover image paths come from FileDialog's static fields.
	/// </summary>
	void SaveProject (string filename)
	{
		Memory_Clean.minimizeMemory ();
		File_Address = filename;
		BinaryFormatter bf = new BinaryFormatter ();
		FileStream file = File.Create (File_Address);
		data.Model_Data = Model_Name;
		data.X_Scale_Data = Xscale_Slider.value;
		data.Y_Scale_Data = Yscale_Slider.value;
		data.Z_Scale_Data = Zscale_Slider.value;
		data.X_Data = X_Slider.value;
		data.Y_Data = Y_Slider.value;
		data.Z_Data = Z_Slider.value;
		data.Zoom_Data = Zoom_Slider.value;
		data.Light_Data = Light_Slider.value;
		data.Shadow_Data = Shadow_Toggle.isOn;
		data.Reflect_Data = Reflection_Toggle.isOn;
		data.Image_Front_Data = FileDialog.material_front_address;
		data.Image_Back_Data = FileDialog.material_back_address;
		data.Image_Top_Data = FileDialog.material_top_address;
		data.Image_Side_Data = FileDialog.material_side_address;

		data.Light_posiotion_Data = Vector3ToString (light_3D.transform.position);
		data.Light_rotate_Data = Vector3ToString (light_3D.transform.localEulerAngles);
		data.Light_scale_Data = Vector3ToString (light_3D.transform.localScale);
		data.Camera_posiotion_Data = Vector3ToString (cam.transform.position);
		data.Camera_rotate_Data = Vector3ToString (cam.transform.localEulerAngles);
		data.Camera_scale_Data = Vector3ToString (cam.transform.localScale);
		data.BG_Toggle_Data = BG_Toggle_Transparent.isOn;
		// PlayerData is written whole, including the background colour fields set in Start,
		// Set_Background_Color or by the project last opened. The file stores the data object's
		// colour even when the transparent toggle is on.
		bf.Serialize (file, data);
		file.Close ();
		save_change = false;
	}

	/// <summary>
	/// Asks about unsaved changes when the app is quitting; Check_Save_Change cancels the quit on
	/// Cancel, and on Yes when the save did not happen.
	/// </summary>
	void OnApplicationQuit ()
	{
		if (save_change) {
			Check_Save_Change ("Exit");
		}
	}

	/// <summary>
	/// voidName names the action waiting on the answer: "New", "Load" or "Exit". On No, the
	/// matching action runs again; with any other value, nothing more happens after the prompt.
	/// </summary>
	public void Check_Save_Change (string voidName)
	{
		// Only the file name appears in the prompt. Without a project path, the default name in
		// Documents is shown instead.
		string name = File_Address;
		if (File_Address == null) {
			name = Environment.GetFolderPath (Environment.SpecialFolder.MyDocuments) + "/New 3D Cover.3dcover";
		}

		name = System.IO.Path.GetFileName (name);
		DialogResult result = MessageBox.Show (
			                      "Do you want to save project '" + name + "'?",
			                      "3D Cover Designer",
			                      MessageBoxButtons.YesNoCancel,
			                      MessageBoxIcon.Question
		                      );

		// Yes only saves. The pending new or load is not carried out afterwards, and an exit goes
		// on only when the project was saved.
		if (result == DialogResult.Yes) {
			Save ();
			if (save_change && voidName == "Exit") {
				UnityEngine.Application.CancelQuit ();
			}
		}
		if (result == DialogResult.No) {
			/// <summary>
			/// Dialog result is out
			/// </summary>
			dialog_result = false;
			save_change = false;

			if (voidName == "New") {
				Reset (string.Empty);
			}
			if (voidName == "Load") {
				Load ();
			}
			if (voidName == "Exit") {				
				UnityEngine.Application.Quit ();
			}
		}
		// Cancel on New or Load does nothing, which leaves the scene and the unsaved flag as they
		// were.
		if (result == DialogResult.Cancel && voidName == "Exit") {				
			UnityEngine.Application.CancelQuit ();
		}
	}

	/// <summary>
	/// With unsaved changes this only prompts, and Check_Save_Change calls it again after No. The
	/// open dialog starts in Application.dataPath and fills in the 3dcover extension; on OK, the
	/// chosen path becomes File_Address before the load.
	/// </summary>
	public void Load ()
	{
		Memory_Clean.minimizeMemory ();
		if (save_change) {
			Check_Save_Change ("Load");
		} else {				
			try {					
				OpenFileName ofn = new OpenFileName ();
				ofn.structSize = Marshal.SizeOf (ofn);
				ofn.filter = "3D Cover (*.3dcover)" + '\0' + "*.3dcover" + '\0';
				ofn.file = new string (new char[256]);
				ofn.maxFile = ofn.file.Length;
				ofn.fileTitle = new string (new char[64]);
				ofn.maxFileTitle = ofn.fileTitle.Length;
				ofn.initialDir = UnityEngine.Application.dataPath;
				ofn.title = "Open Project";
				ofn.defExt = "3dcover";
				if (DllTest.GetOpenFileName (ofn)) {						
					File_Address = ofn.file;
					Load_File_From_Path (File_Address);
				}				
			} catch (Exception e) {
				Debug.Log (e);
			}
		}
	}

	/// <summary>
	/// Reads a project and rebuilds the scene in this order: deserialize, give the old model back
	/// its pick-time transform, pick the new model by name, load covers, fill sliders and toggles,
	/// set background, light and camera, then push the slider values onto the scene. The file is
	/// closed before the scene changes.
	/// </summary>
	public void Load_File_From_Path (string address)
	{
		BinaryFormatter bf = new BinaryFormatter ();
		bf.Binder = new ProjectTypeBinder ();
		// File.Open throws when the path is missing. Load catches that in its try, but the call
		// from Start has no try around it.
		FileStream file = File.Open (address, FileMode.Open);
		// The binder set just above makes deserialization throw SerializationException for any
		// type name other than PlayerData, and nothing here catches it, so a bad file fails before
		// the scene is touched. Any new type stored in PlayerData has to be accepted by
		// ProjectTypeBinder first.
		// The loaded data is kept in the field, so a later save writes its background colour back.
		try {
			data = (PlayerData)bf.Deserialize (file);
		} finally {
			file.Close ();
		}
		isstart = true;
		/// <summary>
		/// Reset First model
		/// </summary>
		Main_Model.SetActive (false);
		Main_Model.transform.position = backup_posiotion;
		Main_Model.transform.localEulerAngles = backup_rotate;
		Main_Model.transform.localScale = backup_scale;
		// Every check below runs. If no name matches, the previous Main_Model stays the shown
		// model, now at its pick-time transform.
		Model_Name = data.Model_Data;

		/// <summary>
		/// Model_1
		/// </summary>		
		if (Model_Name == Model_1.name) {
			Main_Model = Model_1;
		}				

		/// <summary>
		/// Model_2
		/// </summary>
		if (Model_Name == Model_2.name) {
			Main_Model = Model_2;
		}

		/// <summary>
		/// Model_3
		/// </summary>
		if (Model_Name == Model_3.name) {
			Main_Model = Model_3;
		}

		/// <summary>
		/// Model_4
		/// </summary>
		if (Model_Name == Model_4.name) {
			Main_Model = Model_4;
		}

		/// <summary>
		/// Model_5
		/// </summary>
		if (Model_Name == Model_5.name) {
			Main_Model = Model_5;
		}

		/// <summary>
		/// Model_6
		/// </summary>
		if (Model_Name == Model_6.name) {
			Main_Model = Model_6;
		}
		/// <summary>
		/// Model_7
		/// </summary>
		if (Model_Name == Model_7.name) {
			Main_Model = Model_7;
		}
		/// <summary>
		/// Model_8
		/// </summary>
		if (Model_Name == Model_8.name) {
			Main_Model = Model_8;
		}
		/// <summary>
		/// Model_9
		/// </summary>
		if (Model_Name == Model_9.name) {
			Main_Model = Model_9;
		}
		/// <summary>
		/// Model_10
		/// </summary>
		if (Model_Name == Model_10.name) {
			Main_Model = Model_10;
		}

		/// <summary>
		/// Model_11
		/// </summary>
		if (Model_Name == Model_11.name) {
			Main_Model = Model_11;
		}

		/// <summary>
		/// Model_12
		/// </summary>
		if (Model_Name == Model_12.name) {
			Main_Model = Model_12;
		}
		/// <summary>
		/// Model_13
		/// </summary>
		if (Model_Name == Model_13.name) {
			Main_Model = Model_13;
		}
		/// <summary>
		/// Model_14
		/// </summary>
		if (Model_Name == Model_14.name) {
			Main_Model = Model_14;
		}
		/// <summary>
		/// Model_15
		/// </summary>
		if (Model_Name == Model_15.name) {
			Main_Model = Model_15;
		}
		/// <summary>
		/// Model_16
		/// </summary>
		if (Model_Name == Model_16.name) {
			Main_Model = Model_16;
		}
		/// <summary>
		/// Model_17
		/// </summary>
		if (Model_Name == Model_17.name) {
			Main_Model = Model_17;
		}
		/// <summary>
		/// Model_18
		/// </summary>
		if (Model_Name == Model_18.name) {
			Main_Model = Model_18;
		}
		/// <summary>
		/// Model_19
		/// </summary>
		if (Model_Name == Model_19.name) {
			Main_Model = Model_19;
		}

		/// <summary>
		/// Model_20
		/// </summary>
		if (Model_Name == Model_20.name) {
			Main_Model = Model_20;
		}
		// The shown model's own transform is kept, so Set_Model and Reset give it back.
		backup_posiotion = Main_Model.transform.position;
		backup_rotate = Main_Model.transform.localEulerAngles;
		backup_scale = Main_Model.transform.localScale;

		/// <summary>
		/// Open Model
		/// </summary>
		Main_Model.SetActive (true);

		/// <summary>
		/// Get Images path
		/// </summary>
		FileDialog.material_front_address = data.Image_Front_Data;
		FileDialog.material_back_address = data.Image_Back_Data;
		FileDialog.material_top_address = data.Image_Top_Data;
		FileDialog.material_side_address = data.Image_Side_Data;
		front.mainTexture = Default_front_Cover;
		back.mainTexture = Default_back_Cover;
		top.mainTexture = Default_top_Cover;
		side.mainTexture = Default_side_Cover;

		if (FileDialog.material_front_address != null) {
			byte[] fileData = File.ReadAllBytes (FileDialog.material_front_address);
			// The 1×1 size is only a start: LoadImage resizes the texture to the decoded image.
			Texture2D texture = new Texture2D (1, 1);
			texture.LoadImage (fileData);
			front.mainTexture = texture;
		} 

		if (FileDialog.material_back_address != null) {
			byte[] fileData = File.ReadAllBytes (FileDialog.material_back_address);
			Texture2D texture = new Texture2D (1, 1);
			texture.LoadImage (fileData);
			back.mainTexture = texture;
		}	

		if (FileDialog.material_top_address != null) {
			byte[] fileData = File.ReadAllBytes (FileDialog.material_top_address);
			Texture2D texture = new Texture2D (1, 1);
			texture.LoadImage (fileData);
			top.mainTexture = texture;
		}	

		if (FileDialog.material_side_address != null) {
			byte[] fileData = File.ReadAllBytes (FileDialog.material_side_address);
			Texture2D texture = new Texture2D (1, 1);
			texture.LoadImage (fileData);
			side.mainTexture = texture;
		}

		/// <summary>
		/// Scale model is different
		/// </summary>
		// The scale sliders get the loaded scale's range before its value, so the value is not clamped to the
		// previous model's range.
		Xscale_Slider.minValue = data.X_Scale_Data / 10;
		Xscale_Slider.maxValue = data.X_Scale_Data * 10;
		Yscale_Slider.minValue = data.Y_Scale_Data / 10;
		Yscale_Slider.maxValue = data.Y_Scale_Data * 10;
		Zscale_Slider.minValue = data.Z_Scale_Data / 10;
		Zscale_Slider.maxValue = data.Z_Scale_Data * 10;

		/// <summary>
		/// Set Settings
		/// </summary>
		Xscale_Slider.value = data.X_Scale_Data;
		Yscale_Slider.value = data.Y_Scale_Data;
		Zscale_Slider.value = data.Z_Scale_Data;
		X_Slider.value = data.X_Data;
		Y_Slider.value = data.Y_Data;
		Z_Slider.value = data.Z_Data;
		Light_Slider.value = data.Light_Data;
		Zoom_Slider.value = data.Zoom_Data;
		Reflection_Toggle.isOn = data.Reflect_Data;
		Shadow_Toggle.isOn = data.Shadow_Data;
		BG_Toggle_Transparent.isOn = data.BG_Toggle_Data;

		/// <summary>
		/// Set Background data
		/// </summary>
		RGBColor newColor = new RGBColor (data.color_R_Data, data.color_G_Data, data.color_B_Data);
		color = newColor.getRGBColor;
		if (BG_Toggle_Transparent.isOn) {
			BG_Color.SetActive (false);
			cam.backgroundColor = Default_Color;
		} else {
			BG_Color.SetActive (true);
			cam.backgroundColor = color;
		}

		// These values come back with the two-decimal precision Vector3ToString wrote them with.
		light_3D.transform.position = Vector3FromString (data.Light_posiotion_Data);
		light_3D.transform.localEulerAngles = Vector3FromString (data.Light_rotate_Data);
		light_3D.transform.localScale = Vector3FromString (data.Light_scale_Data);
		cam.transform.position = Vector3FromString (data.Camera_posiotion_Data);
		cam.transform.localEulerAngles = Vector3FromString (data.Camera_rotate_Data);
		cam.transform.localScale = Vector3FromString (data.Camera_scale_Data);
		isstart = false;

		/// <summary>
		/// Change setting
		/// </summary>
		Reflection ();
		Shadow ();
		Zooming ();
		Light_Rotate ();
		SubmitSliderSetting ();
		Scale_Model ();
		save_change = false;
	}

	/// <summary>
	/// Only lets project files resolve to the project data type
	/// </summary>
	sealed class ProjectTypeBinder : SerializationBinder
	{
		/// <summary>
		/// Only the full type name is checked. The assembly name is ignored, so PlayerData from
		/// this build is used whatever assembly the file records.
		/// </summary>
		public override Type BindToType (string assemblyName, string typeName)
		{
			Type type = typeof(PlayerData);
			if (typeName != type.FullName) {
				throw new SerializationException ("Unexpected type in project file: " + typeName);
			}
			return type;
		}
	}

	/// <summary>
	/// Vector and String convertor
	/// </summary>
	public static string Vector3ToString (Vector3 v)
	{
		// Writes three values with two decimals and a dot separator whatever the culture: (1.234,
		// -5, 90) becomes "1.23,-5.00,90.00". Digits past the second decimal are lost.
		return string.Format (CultureInfo.InvariantCulture, "{0:0.00},{1:0.00},{2:0.00}", v.x, v.y, v.z);
	}

	public static Vector3 Vector3FromString (string s)
	{
		// Splits on commas and parses the first three parts with the invariant culture:
		// "1.23,-5.00,90.00" gives (1.23, -5, 90). Fewer than three parts throws, and extra parts
		// are ignored.
		string[] temp = s.Split (new string[] { "," }, StringSplitOptions.None);
		return new Vector3 (
			float.Parse (temp [0], CultureInfo.InvariantCulture), 
			float.Parse (temp [1], CultureInfo.InvariantCulture), 
			float.Parse (temp [2], CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// Parses four comma-separated values into r, g, b and a through the Color indexer, with the
	/// current culture rather than the invariant one. "1,0.5,0,1" gives Color(1, 0.5, 0, 1), and
	/// fewer than four parts throws.
	/// </summary>
	public static Color ParseColor (string col)
	{
		string[] temp = col.Split ("," [0]);
		Color value = Color.white;
		for (int i = 0; i < 4; i++) {
			value [i] = float.Parse (temp [i]);
		}
		return value;
	}
}
