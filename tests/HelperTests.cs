/*
 * Checks helpers on their own: Command's comma-separated text for vectors and colours, the Camera
 * and Matrix4x4 projection extensions, and the Vector2 angle helpers. The projection numbers use
 * the stub screen of 1024 by 768 and a new camera's 60 degree field of view.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The text, projection and 2D vector helpers.
/// </summary>
public class HelperTests {

	[Fact]
	public void VectorsAndColoursGoToTextAndBack () {
		// Two decimals are written, so 100.456 becomes 100.46. When reading, a fourth part such as
		// the 9 below is ignored.
		Assert.Equal ("100.46,3.20,-7.00", Command.Vector3ToString (new Vector3 (100.456f, 3.2f, -7)));
		Vector3 v = Command.Vector3FromString ("100.46,3.20,-7.00,9");
		Assert.Equal (new[] { 100.46f, 3.2f, -7f }, new[] { v.x, v.y, v.z });
		Color c = Command.ParseColor ("0.5,0.25,1,0.75");
		Assert.Equal (new[] { 0.5f, 0.25f, 1f, 0.75f }, new[] { c.r, c.g, c.b, c.a });
	}

	[Fact]
	public void TextWithTooFewPartsThrows () {
		Assert.Throws<IndexOutOfRangeException> (() => Command.Vector3FromString ("1,2"));
		Assert.Throws<IndexOutOfRangeException> (() => Command.ParseColor ("1,1,1"));
		Assert.Throws<FormatException> (() => Command.Vector3FromString ("1,x,2"));
	}

	static Camera NewCamera () {
		return new GameObject ("Projection Camera", typeof(Camera)).GetComponent<Camera> ();
	}

	[Fact]
	public void CameraProjectionMatchesItsFieldOfView () {
		Camera camera = NewCamera ();
		// Half of the 60 degree view is pi/6. With near 0.3 and far 1000, -(far+near)/(far-near)
		// gives -1000.3/999.7 and -2*far*near/(far-near) gives -600/999.7.
		float tanHalf = (float)Math.Tan (Math.PI / 6), aspect = 1024f / 768;
		Matrix4x4 m = camera.GetPerspectiveProjection ();
		Assert.Equal (1 / (tanHalf * aspect), m [0, 0], 4);
		Assert.Equal (1 / tanHalf, m [1, 1], 4);
		Assert.Equal (-1000.3f / 999.7f, m [2, 2], 4);
		Assert.Equal (-600f / 999.7f, m [2, 3], 4);
		Assert.Equal (-1, m [3, 2]);
		Assert.Equal (0, m [0, 2]);
		Vector4 ray = camera.GetPerspectiveProjectionCornerRay ();
		Assert.Equal (new[] { tanHalf * aspect, tanHalf, 0, 0 }, new[] { ray.x, ray.y, ray.z, ray.w }, new Close ());
	}

	[Fact]
	public void TexelOffsetsShiftTheProjection () {
		Camera camera = NewCamera ();
		// A one-pixel offset shifts the matrix by 2/1024 = 1/512 across, and -2 pixels by -2/384
		// up, so each offset is scaled by two over the screen size.
		Matrix4x4 m = camera.GetPerspectiveProjection (1, -2);
		Assert.Equal (1 / 512f, m [0, 2], 5);
		Assert.Equal (-2 / 384f, m [1, 2], 5);
		Vector4 ray = camera.GetPerspectiveProjectionCornerRay (1, -2);
		float tanHalf = (float)Math.Tan (Math.PI / 6);
		Assert.Equal (tanHalf * 1024f / 768 / 512, ray.z, 5);
		Assert.Equal (-2 * tanHalf / 384, ray.w, 5);
	}

	[Fact]
	public void NoCameraGivesIdentityAndZero () {
		Camera none = null;
		Matrix4x4 m = none.GetPerspectiveProjection ();
		for (int i = 0; i < 16; i++) {
			// i % 5 == 0 picks i = 0, 5, 10 and 15, which map to the diagonal [0,0] through [3,3].
			Assert.Equal (i % 5 == 0 ? 1 : 0, m [i / 4, i % 4]);
		}
		Assert.Equal (0, none.GetPerspectiveProjectionCornerRay (1, 1).x);
	}

	[Fact]
	public void FrustumGivesAnOffCentreMatrix () {
		// Read as left -1, right 3, bottom -2, top 2, near 1, far 3: 2n/(r-l) = 0.5, (r+l)/(r-l) =
		// 0.5, -(f+n)/(f-n) = -2 and -2fn/(f-n) = -3.
		Matrix4x4 m = Matrix4x4Extension.GetPerspectiveProjection (-1, 3, -2, 2, 1, 3);
		Assert.Equal (new[] { 0.5f, 0, 0.5f, 0, 0, 0.5f, 0, 0, 0, 0, -2, -3, 0, 0, -1, 0 },
			new[] { m [0, 0], m [0, 1], m [0, 2], m [0, 3], m [1, 0], m [1, 1], m [1, 2], m [1, 3], m [2, 0], m [2, 1], m [2, 2], m [2, 3], m [3, 0], m [3, 1], m [3, 2], m [3, 3] });
	}

	[Fact]
	public void SignedAngleAndRotateTurnBothWays () {
		Assert.Equal (Math.PI / 2, new Vector2 (1, 0).SignedAngle (new Vector2 (0, 3)), 5);
		Assert.Equal (-Math.PI / 2, new Vector2 (0, 1).SignedAngle (new Vector2 (2, 0)), 5);
		Assert.Equal (0, new Vector2 (0.3f, 0.7f).SignedAngle (new Vector2 (0.6f, 1.4f)), 3);
		Vector2 r = new Vector2 (2, 0).Rotate ((float)Math.PI / 2);
		Assert.Equal (new[] { 0f, 2f }, new[] { r.x, r.y }, new Close ());
	}
}

/// <summary>
/// Treats floats within 1e-4 as equal. The constant hash keeps hashing from separating values that
/// Equals treats as equal.
/// </summary>
class Close : System.Collections.Generic.IEqualityComparer<float> {
	public bool Equals (float a, float b) { return Math.Abs (a - b) < 1e-4; }
	public int GetHashCode (float f) { return 0; }
}
