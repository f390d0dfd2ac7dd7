/*
 * Rocket that launches one second after Start by facing the object named hummerchild and receiving
 * one force push. On entering an Eng-tagged trigger it silences its audio and detaches vam. It
 * then calls sparkFunction on the level's AttackOnCar after 0.2 s and fail after 2 s.
 */
using UnityEngine;


public class RocketLauncher : MonoBehaviour {

	public static bool attackBool = false;
	public Camera cam;
	public AttackOnCar at;
	public GameObject vam;
	public AudioSource audiosource;

	// Use this for initialization
	void Start () {

		cam=gameObject.GetComponentInChildren<Camera> ();
		gameObject.GetComponentInChildren<Camera> ().enabled=true;
		Invoke("attack", 1);

		 // at is assigned only in Level4, Level9a and Level14a, each with its own named attack
		 // object.
		 if(Application.loadedLevelName.Equals("Level4"))
			at=GameObject.Find ("Level4Attack").GetComponent<AttackOnCar>();
		 if(Application.loadedLevelName.Equals("Level9a"))
			at=GameObject.Find ("Level9aAttack").GetComponent<AttackOnCar>();
		 if(Application.loadedLevelName.Equals("Level14a"))
			at=GameObject.Find ("Level14aAttack").GetComponent<AttackOnCar>();

		 vam =GameObject.Find("vam");

		 audiosource=gameObject.GetComponent<AudioSource>();
		 audiosource.volume=PlayerPrefs.GetFloat("sound");
	}

	void Update () {
		
	}

	public void attack() {

		attackBool = true;
		gameObject.GetComponent<AudioSource> ().enabled=true;

		transform.LookAt (GameObject.Find ("hummerchild").transform);
		// The single push is multiplied by that frame's deltaTime, so its strength depends on the
		// frame length at launch.
		gameObject.GetComponent<Rigidbody> ().AddForce (transform.forward * 25000 * Time.deltaTime);
	}

	public void sparkAoC()
	{
		at.sparkFunction ();
	}

	public void failll()
	{
		at.fail ();
	}

	void OnTriggerEnter(Collider other)
	{
		print ("other.name");
		if (other.tag == "Eng") {
				gameObject.GetComponent<AudioSource>().enabled=false;
			Invoke ("sparkAoC", 0.2f);
			Invoke ("failll", 2);
			vam.transform.parent=null;
		}
	}
}
