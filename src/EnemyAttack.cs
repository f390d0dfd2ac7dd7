/*
 * Drives an enemy gunman through a self-repeating fire loop that turns toward the Player-tagged
 * object, plays a shooting animation and, fireRate seconds later, spawns a bullet with muzzle
 * flash and sound. Every step rechecks the static Gun.enemyDeathConform and this object's
 * Hit_Body.isEnemyDead, so the loop stops once either is set. In Level4, Level9a and Level14a a
 * living enemy starts in Idle1.
 */
using UnityEngine;

public class EnemyAttack : MonoBehaviour {


	public GameObject Bullets;
	public float fireRate = 0.5f;
	public float MuzzleOffRate=0.2f;
	public float FireFunRate=0.4f;
	
	public Transform fireposition;
	/// <summary>
	/// Whole seconds before the first fire call, used only when Attack is false at Start.
	/// </summary>
	public int timeAttack ;
	public AudioClip SoundGunFire;
	private AudioSource audiosource;
	public Animation anim;
	public GameObject MFlash;
	public bool Attack;

	void Start () {
		audiosource=gameObject.GetComponent<AudioSource>();
		audiosource.volume=PlayerPrefs.GetFloat("sound");

		// Attack is set true by fire, so an enemy with Attack already ticked in the Inspector
		// never starts the loop from here.
		if (!Attack) {

			Invoke ("fire", timeAttack);
		}
		
		anim=gameObject.GetComponent<Animation>();
	
		MFlash.SetActive(false);

		if (Application.loadedLevelName.Equals ("Level4")&&gameObject.GetComponent<Hit_Body>().isEnemyDead==false) 
		{
			idleAnim();
		}
		if (Application.loadedLevelName.Equals ("Level9a")&&gameObject.GetComponent<Hit_Body>().isEnemyDead==false) 
		{
			idleAnim();
		}
		if (Application.loadedLevelName.Equals ("Level14a")&&gameObject.GetComponent<Hit_Body>().isEnemyDead==false) 
		{
			idleAnim();
		}


	}

	public void lookhere()
	{if (gameObject.GetComponent<Hit_Body>().isEnemyDead==false) {

			// A negative speed with time set to the clip's end plays Die0 backward from its last
			// frame; a 2-second clip at -0.5 takes 4 seconds to rewind, and Idle1 is queued after
			// 0.5 seconds.
			anim ["Die0"].speed = -0.5f;
		
			GetComponent<Animation> () ["Die0"].time = GetComponent<Animation> () ["Die0"].length;

			anim.Play ("Die0");
			Invoke ("idleAnim",0.5f);
		}
	}

	public void idleAnim()
	{

		anim ["Idle1"].speed = 2.5f;
		
		GetComponent<Animation> () ["Idle1"].time = GetComponent<Animation> () ["Idle1"].length;
		
		anim.Play("Idle1");

	}

	public void fire()
	{
		Attack = true;

		if (!Gun.enemyDeathConform&&gameObject.GetComponent<Hit_Body>().isEnemyDead==false) 
		{
			FireFun ();
			if(GameObject.FindGameObjectWithTag ("Player")!=null){
				transform.LookAt (GameObject.FindGameObjectWithTag ("Player").transform);
			}
			// With the defaults, fire reruns every 0.4 s, and each run schedules a bullet 0.5 s
			// later, so shots land at 0.5, 0.9, 1.3 s and so on.
			Invoke ("fire", FireFunRate);
		}
	}

	public void FireFun()
	{
		if (!Gun.enemyDeathConform&&gameObject.GetComponent<Hit_Body>().isEnemyDead==false) 
		{
			// Shooting needs an object named Point in the scene; without it the enemy only
			// crossfades to Idle2.
			if(GameObject.Find("Point"))
			{
				if(GameObject.FindGameObjectWithTag ("Player")!=null){
					transform.LookAt (GameObject.FindGameObjectWithTag ("Player").transform);
				}
				Invoke("bulletInstantiate",fireRate);
				anim.CrossFade ("ShotPistol");
				
			}
			else{
				anim.CrossFade("Idle2");
			}
		}

	}

	public void bulletInstantiate()
	{
		if (!Gun.enemyDeathConform&&gameObject.GetComponent<Hit_Body>().isEnemyDead==false) 
		{
			MFlash.SetActive(true);
			audiosource.PlayOneShot(SoundGunFire);
			Instantiate(Bullets, fireposition.position, fireposition.rotation);
			// The flash is hidden again by off after MuzzleOffRate seconds.
			Invoke ("off", MuzzleOffRate);
		}
	}
	
	public void off()
	{
		MFlash.SetActive(false);
	}

}
