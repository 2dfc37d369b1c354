// Stand-in for Unity's Transform: position, angles and scale kept as set. RotateAround moves the position exactly
// around the axis and adds the turn to the angles plainly; LookAt turns pitch and yaw toward the target.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Vector3 k = axis.normalized;
			Vector3 v = position - point;
			double a = angle * Mathf.Deg2Rad;
			Vector3 rotated = v * (float)Math.Cos(a) + Vector3.Cross(k, v) * (float)Math.Sin(a) + k * (Vector3.Dot(k, v) * (float)(1 - Math.Cos(a)));
			position = point + rotated;
			localEulerAngles = localEulerAngles + k * angle;
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude < 1E-05f) {
				return;
			}
			float yaw = (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg;
			float pitch = -(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
			localEulerAngles = new Vector3((pitch + 360) % 360, (yaw + 360) % 360, 0);
		}
	}
}
