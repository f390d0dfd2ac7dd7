/*
 * Turns the assigned gun1 object about its Y axis at 25 degrees per second, after each frame's
 * Update calls.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public GameObject cicle;
	public GameObject gun1;
	void Start () {
	
	}
	
	void LateUpdate () {
		gun1.transform.Rotate (0, 25 * Time.deltaTime, 0);
	}
}
