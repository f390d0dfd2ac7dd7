using UnityEngine;

public class LightManager : MonoBehaviour {

	public GameObject yellowLight;
	// Use this for initialization
	void Start () {
		yellowLight.SetActive (false);
		// Blinks for as long as the object lives: first on after 1 s, then on for 1 s and off for
		// 1.5 s.
		Invoke ("LightOn",1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LightOn()
	{
		yellowLight.SetActive (true);
		Invoke ("LightOff",1);
	}
	public void LightOff()
	{
		yellowLight.SetActive (false);
		Invoke ("LightOn",1.5f);
	}
}
