/*
 * On Start, sets this object's AudioSource volume from the saved "sound" preference, read with
 * PlayerPrefs.GetFloat.
 */
using UnityEngine;

public class helisound : MonoBehaviour {

	private AudioSource audiosource;
	public AudioClip hit;
	void Start () {
		audiosource=gameObject.GetComponent<AudioSource>();
		audiosource.volume=PlayerPrefs.GetFloat("sound");
	}
}
