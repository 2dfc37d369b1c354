/*
 * Each frame, moves the attached reflection probe to this object's position with y negated, then
 * re-renders the probe.
 */
using UnityEngine;

public class RealtimeReflection : MonoBehaviour {
	
	
	
	private ReflectionProbe probe;
	
	void Awake(){
			probe = GetComponent<ReflectionProbe>();
			}
	
	void Update () {
		
				
			probe.transform.position = new Vector3(
				transform.position.x,
				transform.position.y * -1.0f,
				transform.position.z
			);
				
				probe.RenderProbe();
		}
}
