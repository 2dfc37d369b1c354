using UnityEngine;
// Use this when you want TransformObject to look at a target object and rotate around it.
public class ObjectRotator : MonoBehaviour {
	
	
	public Transform target;
			
	private float speed = 5.0f;
	
	void Update()
	{						
				// Only acts while the left mouse button is held.
				if(Input.GetMouseButton (0)){
			transform.LookAt(target);			
			transform.RotateAround (target.position, Vector3.up, Input.GetAxis ("Mouse X") * speed);
			// Vertical mouse movement turns about the world left axis, not the local one.
			transform.RotateAround (target.position, Vector3.left, Input.GetAxis ("Mouse Y") * speed);
					}		
				
				}
}
