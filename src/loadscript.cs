using UnityEngine;
public class loadscript : MonoBehaviour {

	// Use this for initialization
	void Start () {



		// Loads build index 1 as soon as the scene starts.
		Application.LoadLevel (1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
