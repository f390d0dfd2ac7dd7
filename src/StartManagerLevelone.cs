/*
 * Runs the first level's start with the same help-driven typed intro as the other start managers.
 * GamePlayActive shows gameplay and player and enables movement on three enemies. One second later
 * avd enables the six guns and canvas2 and deactivates this manager. Unlike the level six manager,
 * the play button appears only when typing completes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartManagerLevelone : MonoBehaviour {

	public GameObject gamePlay;
	public GameObject player;
	public GameObject playBtn;
	public GameObject Solidier1;
	public GameObject C2;
	public GameObject FM3;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public GameObject gun6;
	public GameObject FadeInOutGO;
	public GameObject cash;
	public GameObject pause;
	public GameObject endpoint;
	public AudioClip typingSound;
	public AudioClip heartBeat;
	public GameObject cam;
	public GameObject canvas2;
	public GameObject panel;

	public Text AllText;
	public string message;
	public AudioSource soundController;
	public float letterPause = 2f;

	public static bool help=false;


	public void Awake(){

		soundController=GameObject.Find("soundController").GetComponent<AudioSource>();
		soundController.volume=PlayerPrefs.GetFloat("sound");
	}

	// Use this for initialization
	void Start () {      
      if (help) {
			// Resetting the static flag means only the first start after help is set shows the
			// intro.
			help = false;
			playBtn.SetActive (false);
			Invoke ("timecall", 0);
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
			AudioSource.PlayClipAtPoint(typingSound,cam.transform.position,PlayerPrefs.GetFloat("sound"));

			// AllText must start empty for this to match on the final character.
			if (AllText.text == message) {

				playBtn.SetActive (true);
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

		Invoke ("typingstart", 0.5f);
	}
	// Update is called once per frame
	void Update () {
	
	}

	public void GamePlayActive()
	{
		// soundController is found in Awake, so it is ready when Start calls this directly.
		soundController.Pause();
		panel.SetActive (false);

		Invoke ("avd", 1);

		gamePlay.SetActive (true);
		player.SetActive (true);

		//enemy AI
		Solidier1.GetComponent<iMove>().enabled=true;
		C2.GetComponent<iMove>().enabled=true;
		FM3.GetComponent<iMove>().enabled=true;

		pause.SetActive (true);
		cash.SetActive (true);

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
		// Deactivating this object also halts any TypeText coroutine it is running.
		gameObject.SetActive (false);

	}

}
