using UnityEngine;

public class HeliFan : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

		// In FixedUpdate deltaTime is the fixed step, so this turns 350 degrees per second.
		transform.Rotate(0,0,350*Time.deltaTime);
	}
}
