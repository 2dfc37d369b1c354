using UnityEngine;
using System.IO;

public class HiResScreenShots : MonoBehaviour {

	/// <summary>
	/// Renders the main camera at twice the screen's size and writes it as JPG or PNG by the file's extension; then the
	/// "Saving..." box goes.
	/// </summary>
	public static void TakeHiResShot(string filename) {
		int resWidth = UnityEngine.Screen.width * 2;
		int resHeight = UnityEngine.Screen.height * 2;
		Camera camera = Camera.main;

		RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
		camera.targetTexture = rt;
		Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
		camera.Render();
		RenderTexture.active = rt;
		screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
		camera.targetTexture = null;
		RenderTexture.active = null;
		Destroy(rt);

		byte[] bytes = filename.EndsWith(".jpg") ? screenShot.EncodeToJPG() : screenShot.EncodeToPNG();
		File.WriteAllBytes(filename, bytes);
		Destroy(screenShot);
		Save_Image.waitMsg = false;
	}
}
