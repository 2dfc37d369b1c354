/*
 * Reads every written picture back through System.Drawing, which the Texture2D stub also uses to
 * encode, and compares sizes and single pixels. PlayerLoop.Wait advances game time to show when a
 * file appears.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UnityEngine;
using Xunit;

/// <summary>
/// Export image, screenshot, texture scaling.
/// </summary>
public class PictureTests {

	static Bitmap Picture (byte[] data) {
		return new Bitmap (new MemoryStream (data));
	}

	static void AssertShows (UnityEngine.Color color, Bitmap picture, int width, int height) {
		Assert.Equal (new[] { width, height }, new[] { picture.Width, picture.Height });
		System.Drawing.Color pixel = picture.GetPixel (width / 2, height / 2);
		// Both sides round each channel times 255, as the stub's encoder does; alpha is not
		// checked.
		Assert.Equal (new[] { System.Math.Round (color.r * 255), System.Math.Round (color.g * 255), System.Math.Round (color.b * 255) }, new double[] { pixel.R, pixel.G, pixel.B });
	}

	[Fact]
	public void ExportWritesTheChosenTypeAfterTheSavingBox () {
		Command command = Designer.Start ();
		Save_Image export = Designer.Get<Save_Image> ("Canvas");
		string path = Designer.TempPath ("export.jpg");
		// Type 2 writes a JPEG. After 0.4 s the wait message is up and no file exists; after 0.6 s
		// the file starts with FF D8 and is 2048 wide, twice the screen width.
		var asked = Designer.Answer (Designer.File (path, 2));
		export.Save_File ();
		Assert.Equal (new[] { "Save Project" }, asked);
		PlayerLoop.Wait (0.4f);
		Assert.True (Save_Image.waitMsg);
		Assert.False (File.Exists (path));
		PlayerLoop.Wait (0.2f);
		Assert.False (Save_Image.waitMsg);
		Assert.Equal (new byte[] { 0xFF, 0xD8 }, new[] { File.ReadAllBytes (path) [0], File.ReadAllBytes (path) [1] });
		Assert.Equal (2048, Picture (File.ReadAllBytes (path)).Width);

		command.cam.backgroundColor = new UnityEngine.Color (1, 0.5f, 0);
		path = Designer.TempPath ("export.png");
		// The name has no extension, yet type 1 gives export.png. Orange (1, 0.5, 0) is expected
		// as 255, 128, 0, since 127.5 rounds to even.
		Designer.Answer (Designer.File (path.Replace (".png", ""), 1));
		export.Save_File ();
		PlayerLoop.Wait (0.6f);
		AssertShows (command.cam.backgroundColor, Picture (File.ReadAllBytes (path)), 2048, 1536);
	}

	[Fact]
	public void ExportOverAFileAsksAndNoWritesNothing () {
		Designer.Start ();
		string path = Designer.TempPath ("kept.png");
		File.WriteAllText (path, "old");
		var asked = Designer.Answer (Designer.File (path, 1), Designer.Reply (DialogResult.No));
		Designer.Get<Save_Image> ("Canvas").Save_File ();
		PlayerLoop.Wait (0.6f);
		Assert.Equal (new[] { "Save Project", "File Already Exists" }, asked);
		Assert.Equal ("old", File.ReadAllText (path));
		Assert.False (Save_Image.waitMsg);
	}

	[Fact]
	public void ScreenshotIsTheCameraViewAtScreenSize () {
		Command command = Designer.Start ();
		// Deleting first keeps a picture left by an earlier run from passing the check.
		File.Delete ("MyScreenshot.png");
		Designer.Get<ScreenshotCamera> ("Canvas").TakeScreenshot ();
		AssertShows (command.cam.backgroundColor, Picture (File.ReadAllBytes ("MyScreenshot.png")), 1024, 768);
		Assert.Null (command.cam.targetTexture);
	}

	[Fact]
	public void ScalingResamplesThePicture () {
		Bitmap quarters = new Bitmap (2, 2);
		quarters.SetPixel (0, 0, System.Drawing.Color.Red);
		quarters.SetPixel (1, 0, System.Drawing.Color.Lime);
		quarters.SetPixel (0, 1, System.Drawing.Color.Blue);
		quarters.SetPixel (1, 1, System.Drawing.Color.White);
		MemoryStream png = new MemoryStream ();
		quarters.Save (png, System.Drawing.Imaging.ImageFormat.Png);
		// The 2 by 2 picture has red, lime, blue and white corners, read from the top left.
		// LoadImage flips the rows into the stub's bottom-first order, and encoding flips them
		// back.
		Texture2D source = new Texture2D (1, 1);
		source.LoadImage (png.ToArray ());

		Texture2D scaled = TextureScaler.scaled (source, 4, 6);
		TextureScaler.scale (source, 6, 4);
		Assert.Null (RenderTexture.active);
		foreach (Texture2D texture in new[] { scaled, source }) {
			Bitmap picture = Picture (texture.EncodeToPNG ());
			int w = picture.Width, h = picture.Height;
			Assert.Equal (w == 4 ? 6 : 4, h);
			// For the 4 by 6 copy, (1, 2) lies in the top-left quarter, (2, 0) in the top right,
			// (0, 5) in the bottom left and (3, 3) in the bottom right.
			Assert.Equal (new[] { "ffff0000", "ff00ff00", "ff0000ff", "ffffffff" }, new[] {
				picture.GetPixel (w / 2 - 1, h / 2 - 1).Name, picture.GetPixel (w / 2, 0).Name, picture.GetPixel (0, h - 1).Name, picture.GetPixel (w - 1, h / 2).Name });
		}
	}
}
