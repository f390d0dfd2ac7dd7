/*
 * Plays the assigned death clip once at half speed on Start, so it runs twice its length and stops
 * at the end.
 */
using UnityEngine;

public class deathspeed : MonoBehaviour {

	public  AnimationClip death;

	void Start () {
	
		gameObject.GetComponent<Animation> () [death.name].wrapMode = WrapMode.Once;
		gameObject.GetComponent<Animation> () [death.name].speed = 0.5f;
		gameObject.GetComponent<Animation> ().Play (death.name);
	}
}
