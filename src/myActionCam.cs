/*
 * Runs a slow-motion action camera. Start switches rendering to cameras tagged myActionCam, saves
 * the enabled state of every camera and audio listener, and slows time to 0.01. Update moves the
 * root forward while startBool is set and tracks the distance to enemy. The first time that
 * distance reaches 4 or less, the camera detaches and a chain of Invokes raises the time scale to
 * 0.07, then to 1, and resets the fixed step. CameraRestore then brings back the saved states.
 */
using UnityEngine;

public class myActionCam : MonoBehaviour {
public GameObject enemy;
public float distance;
bool once;
 bool onceagain;
bool startBool;
	// Use this for initialization

	void Start () {

		once = false;
		onceagain=false;
	  	startBool=false;

		CameraActive();

		distance = 50.0f;




		Time.timeScale = 0.01f;
		Time.fixedDeltaTime =0.001f;

		// Invoke delays use scaled time, so 0.01 at a time scale of 0.01 is about one real second.
		Invoke("bulletShow",0.010f);

		Invoke ("timescaleFunc",0.010f);


	}

	void bulletShow()
	{

		startBool=true;
	}

	void timescaleFunc()
	{
		transform.root.GetComponent<AS_Bullet>().enabled = true;

		startBool=false;
		Time.fixedDeltaTime =0.001f;
		Time.timeScale = 0.1f;


	}
	
	void timescaleFunc1()
	{
		Time.timeScale = 0.07f;
		Time.fixedDeltaTime =0.001f;
		// At a time scale of 0.07, this 0.03 delay lasts about 0.43 real seconds.
		Invoke ("timescaleFunc2",0.03f);

	}

	void timescaleFunc2()
	{
		Time.timeScale = 1.0f;
		Time.fixedDeltaTime =0.001f;
		Invoke ("setTimeBack",1f);

	}
	
	// Update is called once per frame
	void Update () {
		if(startBool)
		{
			gameObject.transform.root.Translate (Vector3.forward * Time.deltaTime*100.0f);
		}

		if(enemy != null)
		{
			distance = Vector3.Distance(transform.position, enemy.transform.position);
		}

		if(Gun.isBullet1)
		{
			// The speed is 30 divided by distance: 50 units gives 0.6 and 10 units gives 3, so the
			// clip speeds up as the enemy nears.
			GetComponent<Animation>() ["actionCamAnim"].speed = (5f*6)/distance;

		}

		if (distance<=4.0f && !once)
		{
			if(gameObject.GetComponent<Animation>()!=null)
			{
				gameObject.GetComponent<Animation>().enabled = false;
			}
			gameObject.transform.parent = null;
			timescaleFunc1();
			once=true;

		}

		if(onceagain)
		{
			
		}
		
	}
	

	

	
	void setTimeBack()
	{

		Time.fixedDeltaTime =0.02f;
		Invoke ("normalGamePlay", 2f);
	}

	void normalGamePlay()
	{
		
		CameraRestore();
	}

	
	
	public  Camera[] cams;
	/// <summary>
	/// Indexed like cams as found in CameraActive; listener entries stay false for cameras without
	/// an AudioListener.
	/// </summary>
	private  bool[] cameraEnabledTemp;
	private  bool[] audiolistenerEnabledTemp;
	
	public  void CameraActive()
	{
		cams = (Camera[])FindObjectsOfType(typeof(Camera));
		audiolistenerEnabledTemp = new bool[cams.Length];
		cameraEnabledTemp = new bool[cams.Length];		
		for(int i = 0;i<cams.Length;i++)
		{
			cameraEnabledTemp[i] = cams[i].enabled;
			
			if (cams[i].gameObject.GetComponent<AudioListener>())
			{
				audiolistenerEnabledTemp[i] = cams[i].gameObject.GetComponent<AudioListener>().enabled;
			}
			if(cams[i].tag != "myActionCam")
			{
				cams[i].enabled = false;
			}
			if (cams[i].gameObject.GetComponent<AudioListener>())
			{
				cams[i].gameObject.GetComponent<AudioListener>().enabled = false;
			}
		}
	}
	
	public void CameraRestore()
	{
		cams = (Camera[])FindObjectsOfType(typeof(Camera));
		// Saved flags are matched by index to a fresh FindObjectsOfType result and applied only
		// when the counts agree; the time settings reset either way.
		if(cameraEnabledTemp != null && cams != null && cams.Length >0 && cameraEnabledTemp.Length>0 && cameraEnabledTemp.Length == cams.Length)
		{
			for(int i = 0;i<cams.Length;i++)
			{	
				cams[i].enabled = cameraEnabledTemp[i];
				if (cams[i].gameObject.GetComponent<AudioListener>())
				{
					cams[i].gameObject.GetComponent<AudioListener>().enabled = audiolistenerEnabledTemp[i];
				}
			}
		}
		
		Time.timeScale = 1;
		Time.fixedDeltaTime =0.02f;
	}
}
