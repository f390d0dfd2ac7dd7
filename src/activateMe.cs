/*
 * Half a second after Start, enables the first Projector found on this object or its children.
 */
using UnityEngine;

public class activateMe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Invoke ("av",0.5f);
	}
	public void av()
	{
		gameObject.GetComponentInChildren <Projector> ().enabled = true;
	}
}
