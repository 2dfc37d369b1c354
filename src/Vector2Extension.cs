/*
 * Adds 2D angle helpers in radians: SignedAngle gives the angle from v1 to v2, positive
 * counterclockwise, and Rotate turns a vector counterclockwise.
 */
using UnityEngine;

public static class Vector2Extension {

	public static float SignedAngle (this Vector2 v1,Vector2 v2)
	{
		Vector2 v1_norm = v1.normalized;
		Vector2 v2_norm = v2.normalized;

		float angle = Vector2.Dot(v1_norm,v2_norm);

		// Rounding can push the dot product slightly past ±1, and Acos would then return NaN.
		if(angle > 1.0f)
		{
			angle = 1.0f;
		}
		
		if(angle < -1.0f)
		{
			angle = -1.0f;
		}
		
		angle = Mathf.Acos(angle);
					
		// Dot product with v1 turned 90° counterclockwise; for v1=(1,0) and v2=(0,1) it is 1, so
		// the result is +π/2.
		float cross = Vector2.Dot(new Vector2(-v1_norm.y,v1_norm.x),v2_norm);

		if(cross >= 0)
		{
			return angle;
		}
		else 
		{
			return -angle;
		}
	}

	public static Vector2 Rotate (this Vector2 v,float theta){
		
		float xx = (Mathf.Cos(theta));
		float xy = (Mathf.Sin(theta));
		
		float updatedX = (v.x * xx) - (v.y * xy);
		float updatedY = (v.x * xy) + (v.y * xx);

		return new Vector2(updatedX,updatedY);
	}

}
