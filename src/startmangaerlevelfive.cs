/*
 * Starts the level in one of two ways, chosen by the static help flag. When the flag is set, Start
 * clears it, hides the play, cash and pause UI, shows panel and types message into AllText letter
 * by letter with a sound. Otherwise GamePlayActive shows the gameplay objects straight away.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class startmangaerlevelfive : MonoBehaviour {

	public GameObject  gamePlay;
	public GameObject  player;
	public GameObject  playBtn;

	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public GameObject gun6;
	
	public GameObject cash;
	public GameObject pause;

	public GameObject  cam;

	public GameObject canvas2;

	public GameObject panel;

	public Text AllText;

	public string message;

	public AudioClip typingSound;

	public float letterPause = 2;

	public static bool help=false;

	public AudioSource soundController; 

	public void Awake()
	{


		soundController=GameObject.Find("soundController").GetComponent<AudioSource>();

		// PlayerPrefs returns 0 when no sound key is saved, which mutes this source.
		soundController.volume=PlayerPrefs.GetFloat("sound");


	}
	void Start () {

		if(help==true)
		{
		help=false;
			playBtn.SetActive (false);

		Invoke ("timecall", 0.0f);

		cash.SetActive (false);
		pause.SetActive (false);
		panel.SetActive(false);
		}
		else
		{
			GamePlayActive();
		}
	
	}


	IEnumerator TypeText() {
		foreach (char alphabet in message.ToCharArray()) {
			AllText.text += alphabet;
			//this is the sound the text will make when typing.
			AudioSource.PlayClipAtPoint(typingSound, cam.transform.position,PlayerPrefs.GetFloat("sound"));

			// The play button and background sound appear only once AllText matches message
			// exactly, so AllText must start empty.
			if(AllText.text==message)
			{
				playBtn.SetActive(true);
				soundController.Play();
			}
			// With the default letterPause of 2, each letter waits two scaled seconds.
			yield return new WaitForSeconds(letterPause);
		}
		
	}

	public void typingstart()
	{
		StartCoroutine(TypeText());
	}
	public void timecall()
	{
		panel.SetActive(true);
      	Invoke ("typingstart",0.5f);

	}
	// Update is called once per frame
	void Update () {
	
	}

	public void GamePlayActive()
	{

		soundController.Pause();
		panel.SetActive(false);
		// The guns and canvas2 turn on one second after the gameplay objects appear.
		Invoke ("avd",1);
		pause.SetActive (true);
		cash.SetActive (true);
	    gamePlay.SetActive (true);
		player.SetActive (true);
	}
	
	public void avd()
	{
		
		gun1.GetComponent<Gun>().enabled=true;
		gun2.GetComponent<Gun>().enabled=true;
		gun3.GetComponent<Gun>().enabled=true;
		gun4.GetComponent<Gun>().enabled=true;
		gun5.GetComponent<Gun>().enabled=true;
		gun6.GetComponent<Gun>().enabled=true;
		canvas2.SetActive(true);
		
	}
}
