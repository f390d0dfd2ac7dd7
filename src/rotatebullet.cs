using UnityEngine;

public class rotatebullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 10 degrees per frame, so the rate follows the frame rate and ignores timeScale.
		if(!UserInterface.pauseBool)
		    gameObject.transform.Rotate (0, 0, 10);
	}
}
