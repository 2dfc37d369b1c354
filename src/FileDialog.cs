/// <summary>
/// The paths of the images on the model's four faces.
/// </summary>
public class FileDialog {

	public static string material_front_address;
	public static string material_back_address;
	public static string material_top_address;
	public static string material_side_address;
}
