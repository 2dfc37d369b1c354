/*
 * Renders cam once into an off-screen texture the size of the screen, reads it back, and writes it
 * as a PNG to a fixed relative file name.
 */
using UnityEngine;
using System.IO;
 
public class ScreenshotCamera : MonoBehaviour
{
	public Camera cam;
	public void TakeScreenshot()
	{
		int resWidth = Screen.width;
		int resHeight = Screen.height;
		
		RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
		cam.targetTexture = rt;
		
		Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
		cam.Render();
		// ReadPixels copies from the active render texture, so rt must be made active after
		// rendering and before the read.
		RenderTexture.active = rt;
		screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
		
		byte[] bytes = screenShot.EncodeToPNG(); 				  
		
		string filename = "MyScreenshot.png";
		
		System.IO.File.WriteAllBytes(filename, bytes);
		 
		// Sends the camera back to the screen and frees the temporary textures.
		cam.targetTexture = null;
		RenderTexture.active = null;
		Destroy(rt);
		Destroy(screenShot);
	}
}
