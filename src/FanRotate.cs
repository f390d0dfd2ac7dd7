/*
 * Spins this object about its local Y axis at 300 degrees per second, scaled by frame time.
 */
using UnityEngine;

public class FanRotate : MonoBehaviour {

	public GameObject fan;
	void LateUpdate () {
		transform.Rotate(0,300*Time.deltaTime,0);
	}
}
