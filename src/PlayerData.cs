/*
 * A serializable record of one project with no logic of its own: the model, three scales, the X, Y
 * and Z values, zoom and light, the shadow, reflection and background switches, the four face
 * images and the background colour's channels.
 */
using System;

/// <summary>
/// The saved project: what Command writes with SaveProject and reads back in Load_File_From_Path.
/// </summary>
[Serializable]
public class PlayerData {

	public string Model_Data;
	public float X_Scale_Data;
	public float Y_Scale_Data;
	public float Z_Scale_Data;
	public float X_Data;
	public float Y_Data;
	public float Z_Data;
	public float Zoom_Data;
	public float Light_Data;
	public bool Shadow_Data;
	public bool Reflect_Data;
	public string Image_Front_Data;
	public string Image_Back_Data;
	public string Image_Top_Data;
	public string Image_Side_Data;
	/// <summary>
	/// Light and camera placements are kept as strings, unlike the float settings above.
	/// </summary>
	public string Light_posiotion_Data;
	public string Light_rotate_Data;
	public string Light_scale_Data;
	public string Camera_posiotion_Data;
	public string Camera_rotate_Data;
	public string Camera_scale_Data;
	public bool BG_Toggle_Data;
	public float color_R_Data;
	public float color_G_Data;
	public float color_B_Data;
}
