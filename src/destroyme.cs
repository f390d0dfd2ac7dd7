/*
 * Stops the legacy ParticleEmitter on this object from emitting new particles 1.5 seconds after
 * Start.
 */
using UnityEngine;

public class destroyme : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Invoke ("EmitME1",1.5f);
	}

	public void EmitME1()
	{
		GetComponent<ParticleEmitter> ().emit = false;
	}	

}
