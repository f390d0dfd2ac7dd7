/*
 * Runs a level start. If the static help flag is set it hides the HUD, shows a panel and types
 * message into AllText one character every letterPause seconds with a click sound, then shows the
 * play button. Otherwise it goes straight to gameplay. GamePlayActive pauses the menu music, shows
 * gameplay, player and HUD, and enables attack and movement on five named drones; one second later
 * avd enables six guns and canvas2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;



public class StartManagerLevelSix : MonoBehaviour {

	public GameObject gamePlay;
	public GameObject player;
	public GameObject playBtn;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public GameObject gun6;
	public GameObject cam;
	public GameObject canvas2;
	public GameObject panel;
	public GameObject cash;
	public GameObject pause;

	public Text AllText;
	public string message;
	public AudioClip typingSound;
	public AudioSource soundController;
	public float letterPause = 2f;

	public static bool help=false;

	public void Awake(){
		
		// Found in Awake so it exists before Start, which may call GamePlayActive and pause it.
		soundController=GameObject.Find("soundController").GetComponent<AudioSource>();
		soundController.volume=PlayerPrefs.GetFloat("sound");
		
	}
	public void startshow()
	{

		playBtn.SetActive (true);

	}

	// Use this for initialization
	void Start () {
		
		if (help) {
			// help is cleared on use, so the intro plays only once per time it is set.
			help = false;
			playBtn.SetActive (false);
			Invoke ("timecall", 0);
			// The play button appears after 6.5 seconds whether or not typing has finished.
			Invoke ("startshow", 6.5f);
			cash.SetActive (false);
			pause.SetActive (false);
			panel.SetActive (false);
		} else {
			GamePlayActive ();
		}
	}

	IEnumerator TypeText () {

		foreach (char alphabet in message.ToCharArray()) {
			AllText.text += alphabet;
			AudioSource.PlayClipAtPoint(typingSound, cam.transform.position,PlayerPrefs.GetFloat("sound"));
			
			// This holds after the last character only if AllText started empty; then the play
			// button shows and the music starts.
			if(AllText.text == message)
			{
				playBtn.SetActive(true);
				soundController.Play();
				
			}

			yield return new WaitForSeconds (letterPause);
			
		}
	
	}

	public void typingstart(){
		StartCoroutine (TypeText());
	}
	public void timecall(){
		panel.SetActive (true);

		// Typing begins half a second after the panel appears.
		Invoke ("typingstart", 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
}
		public void GamePlayActive()
	{
		soundController.Pause();
		
		panel.SetActive (false);

		// Guns and canvas2 are enabled one second after gameplay is shown.
		Invoke ("avd", 1);
		
		
		gamePlay.SetActive (true);
		player.SetActive (true);
		pause.SetActive (true);
		cash.SetActive (true);

		GameObject.Find ("Drone").GetComponent<DroneAttack> ().enabled = true;
		GameObject.Find ("Drone").GetComponent<iMove> ().enabled = true;
		GameObject.Find ("Drone1").GetComponent<DroneAttack> ().enabled = true;
		GameObject.Find ("Drone1").GetComponent<iMove> ().enabled = true;
		GameObject.Find ("Drone2").GetComponent<DroneAttack> ().enabled = true;
		GameObject.Find ("Drone2").GetComponent<iMove> ().enabled = true;
		GameObject.Find ("Drone4").GetComponent<DroneAttack> ().enabled = true;
		GameObject.Find ("Drone4").GetComponent<iMove> ().enabled = true;
		GameObject.Find ("Drone5").GetComponent<DroneAttack> ().enabled = true;
		GameObject.Find ("Drone5").GetComponent<iMove> ().enabled = true;

	}
	public void avd()
	{
		gun1.GetComponent<Gun> ().enabled = true;
		gun2.GetComponent<Gun> ().enabled = true;
		gun3.GetComponent<Gun> ().enabled = true;
		gun4.GetComponent<Gun> ().enabled = true;
		gun5.GetComponent<Gun> ().enabled = true;
		gun6.GetComponent<Gun> ().enabled = true;
		canvas2.SetActive (true);
	}

}
