// Stand-in for Unity's Camera. Render is the renderer stand-in: it fills the target texture with the background colour.
// The pixel size follows the target texture, else the screen.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;
		public Color backgroundColor;
		public RenderTexture targetTexture;

		public static Camera main {
			get {
				GameObject found = GameObject.all.Find(g => g.activeSelf && g.GetComponent<Camera>() != null);
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		public int pixelWidth {
			get { return targetTexture != null ? targetTexture.width : Screen.width; }
		}

		public int pixelHeight {
			get { return targetTexture != null ? targetTexture.height : Screen.height; }
		}

		public Rect pixelRect {
			get { return new Rect(0, 0, pixelWidth, pixelHeight); }
		}

		public float aspect {
			get { return pixelWidth / (float)pixelHeight; }
		}

		public void Render()
		{
			if (targetTexture != null) {
				targetTexture.Fill(backgroundColor);
			}
		}
	}
}
