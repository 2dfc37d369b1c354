/*
 * Builds an OpenGL-style perspective matrix from near-plane bounds, in the same layout as
 * glFrustum, mapping view-space depth from -near to -far onto clip-space -1 to 1.
 */
using UnityEngine;

public static class Matrix4x4Extension {
	public static Matrix4x4 GetPerspectiveProjection(float left, float right, float bottom, float top, float near, float far) {
		float m00 = 2.0f * near / (right - left);
		float m11 = 2.0f * near / (top - bottom);
		// The off-center terms are zero when the bounds are symmetric.
		float m02 = (right + left) / (right - left);
		float m12 = (top + bottom) / (top - bottom);
		float m22 = -(far + near) / (far - near);
		float m23 = -(2.0f * far * near) / (far - near);
		// Copies -z into w so the perspective divide shrinks distant points.
		float m32 = -1.0f;

		Matrix4x4 m = new Matrix4x4();

		// row 1
		m[0, 0] = m00;
		m[0, 1] = 0.0f;
		m[0, 2] = m02;
		m[0, 3] = 0.0f;

		// row 2
		m[1, 0] = 0.0f;
		m[1, 1] = m11;
		m[1, 2] = m12;
		m[1, 3] = 0.0f;

		// row 3
		m[2, 0] = 0.0f;
		m[2, 1] = 0.0f;
		m[2, 2] = m22;
		m[2, 3] = m23;

		// row 4
		m[3, 0] = 0.0f;
		m[3, 1] = 0.0f;
		m[3, 2] = m32;
		m[3, 3] = 0.0f;

		return m;
	}
}
