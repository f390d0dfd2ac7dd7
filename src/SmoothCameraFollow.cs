/*
 * Keeps this object's rotation aimed at target every LateUpdate, either snapping with LookAt or
 * easing with Slerp. An attached Rigidbody has its rotation frozen so physics does not turn it.
 */
using UnityEngine;

public class SmoothCameraFollow : MonoBehaviour {

	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;
	
	// Use this for initialization
	void Start(){
		if(GetComponent<Rigidbody>()){
			GetComponent<Rigidbody>().freezeRotation = true;
		}
	}
	
	// Update is called once per frame
	void LateUpdate(){
		if(target){
			if(smooth){
				var rotation =Quaternion.LookRotation(target.position - transform.position);
				// The step fraction is deltaTime times damping; at 60 fps and damping 6 that is
				// 0.1, covering a tenth of the remaining angle each frame.
				transform.rotation = Quaternion.Slerp(transform.rotation,rotation, Time.deltaTime * damping);
			}else{
				transform.LookAt(target);
			}
		}
	}
}
