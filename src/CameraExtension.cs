/*
 * Builds an off-center perspective projection matrix, or a compact frustum description, from a
 * Unity camera's field of view, aspect ratio and clip planes, optionally shifted by a fraction of
 * a pixel. Both overloaded pairs compute the same half-extents and per-pixel sizes. The matrix
 * version scales them to near-plane bounds and hands them to
 * Matrix4x4Extension.GetPerspectiveProjection.
 */
using UnityEngine;

public static class CameraExtension {
	public static Matrix4x4 GetPerspectiveProjection(this Camera camera) {
		
		// Zero offsets give a symmetric frustum centred on the view axis.
		return camera.GetPerspectiveProjection(0.0f, 0.0f);
	}

	public static Matrix4x4 GetPerspectiveProjection(this Camera camera, float texelOffsetX, float texelOffsetY) {
		if (camera == null) {
			// A null camera yields the identity matrix instead of throwing.
			return Matrix4x4.identity;
		}

		// Half the vertical extent of the view at unit distance; for a 60 degree field of view
		// this is tan 30° ≈ 0.577.
		float tanHalfFOV = Mathf.Tan(0.5f * Mathf.Deg2Rad * camera.fieldOfView);
		float tanHalfFOVTimesAspect = tanHalfFOV * camera.aspect;

		//deal with offsets to match the renderer
		float texelSizeX = tanHalfFOVTimesAspect / (0.5f * camera.pixelWidth);
		// One pixel spans this much at unit distance, e.g. 0.577 / 540 ≈ 0.00107 for 1080 pixels,
		// so a texel offset of 0.5 shifts the frustum by half a pixel.
		float texelSizeY = tanHalfFOV / (0.5f * camera.pixelHeight);

		float offsetX = texelSizeX * texelOffsetX;
		float offsetY = texelSizeY * texelOffsetY;

		float far = camera.farClipPlane;
		float near = camera.nearClipPlane;
		// Multiplying by near turns unit-distance extents into near-plane bounds, which the matrix
		// builder expects.
		float left = (offsetX - tanHalfFOVTimesAspect) * near;
		float right = (offsetX + tanHalfFOVTimesAspect) * near;
		float bottom = (offsetY - tanHalfFOV) * near;
		float top = (offsetY + tanHalfFOV) * near;

	

		return Matrix4x4Extension.GetPerspectiveProjection(left, right, bottom, top, near, far);
	}
	
	public static Vector4 GetPerspectiveProjectionCornerRay(this Camera camera) {
		
		return camera.GetPerspectiveProjectionCornerRay(0.0f, 0.0f);
	}
	
	public static Vector4 GetPerspectiveProjectionCornerRay(this Camera camera, float texelOffsetX, float texelOffsetY) {
		if (camera == null) {
			// A null camera yields a zero vector.
			return Vector4.zero;
		}
		
		float tanHalfFOV = Mathf.Tan(0.5f * Mathf.Deg2Rad * camera.fieldOfView);
		float tanHalfFOVTimesAspect = tanHalfFOV * camera.aspect;
		
		//deal with offsets to match the renderer
		float texelSizeX = tanHalfFOVTimesAspect / (0.5f * camera.pixelWidth);
		float texelSizeY = tanHalfFOV / (0.5f * camera.pixelHeight);
		
		float offsetX = texelSizeX * texelOffsetX;
		float offsetY = texelSizeY * texelOffsetY;
		
		
		// Packs the x and y half-extents and the offsets, all at unit distance and not scaled by
		// near.
		Vector4 cornerRay = new Vector4(tanHalfFOVTimesAspect, tanHalfFOV, offsetX, offsetY );
		
		return cornerRay;
	}
}
