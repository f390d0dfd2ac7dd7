/*
 * Drives one mission scene's interface and its end-of-mission flow, and branches on the loaded
 * scene's name throughout. Start resets the static flags that other scripts read and write,
 * because statics outlive scene loads. It also looks up audio sources, soldiers and civilians, and
 * schedules level-specific timers with Invoke. scorefun handles each kill: it raises score, tests
 * the level's threshold, writes the next level's unlock key to PlayerPrefs and calls
 * LevelComDelayFun, which later runs LevelComFun to bank the score. Fail paths reach LevelFailfun
 * the same way through LevelFailDelayFun. PauseFun switches Time.timeScale between 0 and 1, which
 * also freezes every pending Invoke.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.UI;

public class UserInterface : MonoBehaviour
{

    /// <summary>
    /// Optional: PauseFun checks this reference before hiding or showing it, so it may be left
    /// unassigned.
    /// </summary>
    [Tooltip("For any Query")] public GameObject aditionalCamera;

    [Tooltip("For any Query")] 
    public GameObject isoldier;
	
	[Tooltip("For any Query")] 
    public GameObject LevelFailGM;
	
	[Tooltip("For any Query")] 
    public GameObject LevelCompleteGM;
	
	[Tooltip("For any Query")] 
    public GameObject Player;
	
	[Tooltip("For any Query")] 
    public GameObject Fire;
	
	[Tooltip("For any Query")] 
    public GameObject Zoom;


	[Tooltip("For any Query")] 
    public GameObject pauseGM;
	
	[Tooltip("For any Query")] 
    public GameObject EventCAmeraa;

	[Tooltip("For any Query")] 
    public GameObject solider2;

	[Tooltip("For any Query")] 
    public GameObject pausebtn;
	
	
	[Tooltip("For any Query")] 
    public GameObject canvas;
	
	
	[Tooltip("For any Query")] 
    public GameObject canvas2;
	
	[Tooltip("For any Query")] 
    public GameObject targetEscape;
	
	[Tooltip("For any Query")] 
    public GameObject civiliankilled;
	
	[Tooltip("For any Query")] 
    public GameObject attackoncarGO;

	[Tooltip("For any Query")] 
    public GameObject tip1;
	
	[Tooltip("For any Query")] 
    public GameObject tip2;

	[Tooltip("For any Query")] 
    public GameObject Loading;

	[Tooltip("For any Query")]
	public GameObject actioncam;

    /// <summary>
    /// Start fills this from the objects tagged FemaleCivilian. Each entry is the object that owns
    /// the iMove found on the tagged object, so it is that same tagged object. run later changes
    /// each one's speed or plays its crouch clip.
    /// </summary>
    public GameObject[] femaleCiviliaans;
	
	public GameObject[] maleCiviliansGO;
	
	/// <summary>
	/// Raw result of the MaleCivilian tag search in Start. The loops in run bound their index by
	/// this array's length while reading maleCiviliansGO, which Start creates at the same length.
	/// </summary>
	public GameObject[] maleCivilianObj;
	
	public GameObject[] femaleCivilianobj;
	

	
	/// <summary>
	/// Kill score for the current scene. Start sets it to 0, scorefun raises it, and LevelComFun
	/// adds it to the saved cash total.
	/// </summary>
	public static int score;


    /// <summary>
    /// Static loop counters that the civilian loops in Start and run use in place of locals. Their
    /// last values stay behind after each loop and are shared by every instance.
    /// </summary>
    public static int i;
	
	public static int j;

	/// <summary>
	/// Saved cash total. Start reads it from the "totalcash" key and LevelComFun writes the new sum
	/// back under that key.
	/// </summary>
	public static int totalscore;
	
    public static bool pauseBool;

    /// <summary>
    /// Once set, this flag blocks PauseFun and LevelComFun and lets LevelFailfun act only once per
    /// scene.
    /// </summary>
    public static bool levelFailBool;
    

    /// <summary>
    /// LevelComDelayFun sets this flag as soon as completion begins, so pausing is refused from
    /// that point on. The civilian-death branch clears it again.
    /// </summary>
    public static bool levelCompBool;

    /// <summary>
    /// run raises this flag once enemies have been switched to attacking. Start lowers it for each
    /// new scene.
    /// </summary>
    public static bool runanimbool;
	
	/// <summary>
	/// Movers of the named soldiers. h1 holds the "Soldier" object's iMove and h2 holds
	/// "Soldier2"'s. Start and sol1 fill them only when those objects exist.
	/// </summary>
	public iMove h1;
    public iMove h2;
    public iMove h3;
	
	/// <summary>
	/// Start replaces any value assigned in the inspector with the AudioSource on the object named
	/// "BG". PauseFun pauses and restarts it.
	/// </summary>
	public AudioSource bgmusic;
	
	public AudioSource bgmusicCity;
	
	/// <summary>
	/// Start points this at the AudioSource on the "User Interface" object. Every click, fail and
	/// complete clip plays through it with PlayOneShot.
	/// </summary>
	public AudioSource sound;
	public AudioClip clickSound;

	public AudioClip errorsound;
	public AudioClip missionfailsound;
	public AudioClip missioncompsound;
	public AudioClip enemyescapesound;
	public AudioClip waittarget;
	public AudioClip incometarget;
	/// <summary>
	/// Label that shows the saved cash total. Start fills it and LevelComFun updates it.
	/// </summary>
	public Text cash;

	 /// <summary>
	 /// Picks which fail tip LevelFailfun shows: 1 shows tip1 and 2 shows tip2.
	 /// </summary>
	 public int tips;

    /// <summary>
    /// Per-level completion flags. scorefun sets them when a level's threshold is reached, and
    /// Start clears every one of them on each scene load.
    /// </summary>
    public static bool level1complete;
	public static bool level2complete;
	public static bool level3complete;
	public static bool level4complete;
    public static bool level5complete;
	public static bool level6complete;
    public static bool level7complete;
	public static bool level8complete;
	public static bool level9complete;
	public static bool level10complete;
    public static bool level11complete;
	public static bool level12complete;
	public static bool level13complete;
	public static bool level14complete;
    public static bool level15complete;

	/// <summary>
	/// Start sets this to 100. LevelFailfun only reads it, and shows the blood overlay when it is
	/// below 2.
	/// </summary>
	public static int healthOfPlayer=1000;

	public GameObject helisoundGO;
	public GameObject healthEmpty;
	public GameObject HeliCAmera;
	public GameObject heliGO;
	public GameObject GunViewCamera;
	public GameObject FPSCAmera;
	public GameObject blood;
	/// <summary>
	/// Helicopter escape phases that LateUpdate reads. heliCanFly means climbing and flyforward
	/// means flying sideways. stopflyup moves the state from the first to the second.
	/// </summary>
	public static bool heliCanFly;
	public static bool flyforward;
	/// <summary>
	/// Allows one ad request per scene load, shared by the fail, complete and pause paths. Start
	/// resets it.
	/// </summary>
	bool isadshow=false;
	bool islvlfail=false;

	

    public void errorbtnclick()
    {
        sound.PlayOneShot(errorsound);
    }

    /// <summary>
    /// PlayerPrefs.GetFloat returns 0 for a key that was never saved, so the effects volume is
    /// silent until a "sound" value exists.
    /// </summary>
    public void SoundVolume()
    {
        sound.volume = PlayerPrefs.GetFloat("sound");
    }

    /// <summary>
    /// Reused buffer. Each tag search in run overwrites it before looping.
    /// </summary>
    public GameObject[] soldierAll;


    /// <summary>
    /// Start schedules this a second after startup in the two-soldier levels, so it looks "Soldier"
    /// up again later. h1 keeps its old value if nothing is found.
    /// </summary>
    public void sol1()
    {
        if (GameObject.Find("Soldier"))
        {
            h1 = GameObject.Find("Soldier").transform.GetComponent<iMove>();
        }
    }


    public void comingtarget()
    {
        sound.PlayOneShot(incometarget);
    }

    // Use this for initialization
    void Start()
    {

        // One ad request is allowed again in this scene.
        isadshow = false;

        // In the helicopter levels, enemies are switched to attacking 8 seconds after load.
        if (Application.loadedLevelName.Equals("Level3"))
        {

            Invoke("run", 8); 
        }
		
		 if (Application.loadedLevelName.Equals("Level8a"))
        {

            Invoke("run", 8); 
        }
		
		 if (Application.loadedLevelName.Equals("Level13a"))
        {

            Invoke("run", 8); 
        }
		
		// These statics belong to other scripts and survive scene loads, so a flag left over from
		// a previous attempt would otherwise carry into this one.
		Mission3Fail.bossescape = false;
       
		heliCanFly = false;
        flyforward = false;
		Hit_Body.bosskill = false;
		
		// A first run has no "totalcash" key, so the total starts at 0.
		totalscore=PlayerPrefs.GetInt("totalcash");
        cash.text = totalscore.ToString();


        level1complete = false;
		level2complete = false;
		level3complete = false;
		level4complete = false;
        level5complete = false;
		level6complete = false;
		level7complete = false;
		level8complete = false;
		level9complete = false;
		level10complete = false;
		level11complete = false;
		level12complete = false;
		level13complete = false;
		level14complete = false;
		level15complete = false;

		// Health is set back to 100 on every load, whatever the field's initial value was.
		healthOfPlayer=100;


        // Time.timeScale is global and survives scene loads. Resetting it here undoes a pause that
        // was active when the scene changed.
        Time.timeScale=1;


		Loading.SetActive (false);

		// The integer overload of Range excludes its upper bound, so tips is 1 or 2 with equal
		// chance. For example, a roll of 2 makes LevelFailfun show tip2.
		tips = UnityEngine.Random.Range (1, 3);
		targetEscape.SetActive(false);
		civiliankilled.SetActive(false);
        attackoncarGO.SetActive(false);


        if (Application.loadedLevelName.Equals("Level2"))
            {

            Invoke("comingtarget", 1);
        }
        
        if (Application.loadedLevelName.Equals("Level3"))
            {

            Invoke("comingtarget", 2);
            HeliCAmera.SetActive(false);
        }
		
		 if (Application.loadedLevelName.Equals("Level8a"))
            {

            Invoke("comingtarget", 2);
            HeliCAmera.SetActive(false);
        }
		
		 if (Application.loadedLevelName.Equals("Level13a"))
            {

            Invoke("comingtarget", 2);
            HeliCAmera.SetActive(false);
        }

        // This reset must come before the Level4, Level14a and Level9a checks at the end of Start,
        // which turn the flag back on for those scenes.
        Hit_Body.civiliankillsound = false;

        Hit_Normal.attackoncar = false;


        cash = cash.GetComponent<Text>();


		// The music object must exist under the name "BG". The city track under "BG3" is optional
		// and takes its volume from the "music" preference.
		bgmusic = GameObject.Find ("BG").GetComponent<AudioSource> ();
		
		if(GameObject.Find("BG3")!= null)
		{
			bgmusicCity = GameObject.Find ("BG3").GetComponent<AudioSource> ();
			bgmusicCity.enabled = true;
			bgmusicCity.volume = PlayerPrefs.GetFloat ("music");
		}

		sound = GameObject.Find ("User Interface").GetComponent<AudioSource> ();

        // The volume is applied a second after start rather than at once.
        Invoke("SoundVolume", 1);
        

		Time.timeScale = 1;
		pauseBool = false;
		levelFailBool = false;
		levelCompBool = false;

		runanimbool = false;

		score = 0;

		Time.timeScale = 1;

        // Single-soldier levels bind h1 now. run later uses h1 to stop that soldier's movement and
        // start its attack.
        if (Application.loadedLevelName.Equals("Level1"))
        {
            if (GameObject.Find("Soldier"))
            {
                h1 = GameObject.Find("Soldier").transform.GetComponent<iMove>();
            }
        }

		if (Application.loadedLevelName.Equals("Level6a"))
        {
            if (GameObject.Find("Soldier"))
            {
                h1 = GameObject.Find("Soldier").transform.GetComponent<iMove>();
            }
        }
		
		 if (Application.loadedLevelName.Equals("Level11a"))
        {
            if (GameObject.Find("Soldier"))
            {
                h1 = GameObject.Find("Soldier").transform.GetComponent<iMove>();
            }
        }

        // Two-soldier levels bind h2 and solider2 from "Soldier2" straight away, and look
        // "Soldier" up again for h1 through the delayed sol1 call.
        if (Application.loadedLevelName.Equals("Level7a"))
        {
            Invoke("sol1", 1);
            if (GameObject.Find("Soldier2"))
            {
                h2 = GameObject.Find("Soldier2").transform.GetComponent<iMove>();
            }

            solider2 = GameObject.Find("Soldier2");
        }
		
		if (Application.loadedLevelName.Equals("Level12a"))
        {
            Invoke("sol1", 1);
            if (GameObject.Find("Soldier2"))
            {
                h2 = GameObject.Find("Soldier2").transform.GetComponent<iMove>();
            }

            solider2 = GameObject.Find("Soldier2");
        }
						
		if (Application.loadedLevelName.Equals("Level2"))
        {
            Invoke("sol1", 1);
            if (GameObject.Find("Soldier2"))
            {
                h2 = GameObject.Find("Soldier2").transform.GetComponent<iMove>();
            }

            solider2 = GameObject.Find("Soldier2");
        }
		
		
        // Both civilian arrays are sized to the tag search results. A tagged object without an
        // iMove fails at the copy line, because the missing component has no gameObject.
        femaleCivilianobj = GameObject.FindGameObjectsWithTag("FemaleCivilian");
        femaleCiviliaans = new GameObject[femaleCivilianobj.Length];
        for (i = 0; i < femaleCivilianobj.Length; i++)
        {
            femaleCiviliaans[i] = femaleCivilianobj[i].GetComponent<iMove>().gameObject;
        }


        maleCivilianObj = GameObject.FindGameObjectsWithTag("MaleCivilian");
        maleCiviliansGO = new GameObject[maleCivilianObj.Length];
        for (j = 0; j < maleCivilianObj.Length; j++)
        {
            maleCiviliansGO[j] = maleCivilianObj[j].GetComponent<iMove>().gameObject;
        }
		
		
		
		// These scenes turn the civilian-kill sound flag back on after the general reset above.
		if(Application.loadedLevelName.Equals("Level4"))
		{
		Hit_Body.civiliankillsound = true;
		}
		
		if(Application.loadedLevelName.Equals("Level14a"))
		{
		Hit_Body.civiliankillsound = true;
		}
		
		
		if(Application.loadedLevelName.Equals("Level9a"))
		{
		Hit_Body.civiliankillsound = true;
		}
    }
    


    /// <summary>
    /// Starts the climb: it sets heliCanFly for LateUpdate, nudges the helicopter once, fixes its
    /// rotation, and asks for the fail check 4 seconds later. By then stopflyup has run, so
    /// LevelFailDelayFun sees flyforward and fails the level.
    /// </summary>
    public void helifly()
    {
        heliCanFly = true;
        heliGO.transform.Translate(Vector3.forward * Time.deltaTime * 5f);
        heliGO.transform.eulerAngles = new Vector3(280f, 280f, 80f);
        Invoke("LevelFailDelayFun", 4);
    }

    /// <summary>
    /// Ends the climb and starts the sideways flight that LateUpdate applies each frame.
    /// </summary>
    public void stopflyup()
    {
        heliCanFly = false;
        flyforward = true;
    }


    /// <summary>
    /// Moves the helicopter in the three helicopter scenes at 5 units per second. Translate uses
    /// local space, so forward and left follow the rotation that helifly set.
    /// </summary>
    public void LateUpdate()
    {
        if (Application.loadedLevelName.Equals("Level3"))
        {

            if (heliCanFly)
            {
                heliGO.transform.Translate(Vector3.forward * Time.deltaTime * 5f);
                // A new stopflyup call is scheduled on every frame of the climb. The first one,
                // about 2 seconds after the climb began, clears heliCanFly. Later calls set the
                // same two flags again.
                Invoke("stopflyup", 2);
            }


            if (flyforward)
            {
                heliGO.transform.Translate(Vector3.left * Time.deltaTime * 5f);
            }

        }
		
		  if (Application.loadedLevelName.Equals("Level8a"))
        {

            if (heliCanFly)
            {
                heliGO.transform.Translate(Vector3.forward * Time.deltaTime * 5f);
                Invoke("stopflyup", 2);
            }


            if (flyforward)
            {
                heliGO.transform.Translate(Vector3.left * Time.deltaTime * 5f);
            }

        }
		
		  if (Application.loadedLevelName.Equals("Level13a"))
        {

            if (heliCanFly)
            {
                heliGO.transform.Translate(Vector3.forward * Time.deltaTime * 5f);
                Invoke("stopflyup", 2);
            }


            if (flyforward)
            {
                heliGO.transform.Translate(Vector3.left * Time.deltaTime * 5f);
            }

        }
    }


    void Update()
    {
		
		// Prints the current score to the log on every frame.
		print("score "+score);
        // While a boss escape is under way, Escape no longer pauses the game.
        if (!Mission3Fail.bossescape)
        {
            if (Input.GetKeyDown("escape"))
            {

                PauseFun();
            }
        }
    }
	/// <summary>
	/// Reloads the current scene by index. It runs through Invoke, so it only fires once time is
	/// running.
	/// </summary>
	public void levelwait()
	{
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

    /// <summary>
    /// Replays the current level after a short loading display.
    /// </summary>
    public void restart()
    {
		print("123restart");
		// This must come before the Invoke below. Invoke runs on scaled time, so when restart is
		// called from the pause screen at timeScale 0, levelwait would never fire without this
		// line.
		Time.timeScale = 1;

		// Clears the action camera's target and puts its own time scale back to normal before the
		// scene is left.
		if (GameObject.Find ("AS_ActionCamera")) {
			GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().ClearTarget ();
			// Set the Time Scale of AS Action cam
			GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().TimeSet (1.0f);

		}

		canvas.SetActive (false);
		Loading.SetActive (true);

        sound.PlayOneShot(clickSound);

		// The 0.3 second delay gives the loading panel and the click sound a moment before the
		// reload.
		Invoke ("levelwait", .3f);
    }

    /// <summary>
    /// Each next-button handler hides the canvas, shows the loading panel, plays the click and
    /// loads one fixed scene by name. This one, nextbtnclick6 and nextbtnclick11 also reset the
    /// action camera first.
    /// </summary>
    public void nextbtnclick()
    {
        if (GameObject.Find("AS_ActionCamera"))
        {
            GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
            // Set the Time Scale of AS Action cam
            GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().TimeSet(1.0f);

        }

		canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        // Application.LoadLevel by name requires the scene to be in the build list.
        Application.LoadLevel("Level2");
    }

    public void nextbtnclick6()
    {
        if (GameObject.Find("AS_ActionCamera"))
        {
            GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
            // Set the Time Scale of AS Action cam
            GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().TimeSet(1.0f);

        }
        canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level7a");
    }
	
	
	 public void nextbtnclick11()
    {
        if (GameObject.Find("AS_ActionCamera"))
        {
            GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
            // Set the Time Scale of AS Action cam
            GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().TimeSet(1.0f);

        }
        canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level12a");
    }

    /// <summary>
    /// Same steps as above without the action camera reset. Its scene is loaded straight away with
    /// no delay, so the loading panel appears only for the current frame.
    /// </summary>
    public void nextbtnclick2()
    {
		canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level3");
    }
	
	
	public void nextbtnclick7()
    {
		canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level8a");
    }
	
	public void nextbtnclick12()
    {
		canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level13a");
    }
	
	



    /// <summary>
    /// The remaining handlers follow the same pattern and differ only in the scene name they load.
    /// </summary>
    public void nextbtnclick3()
    {
        canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level4");
    }
	
	
	public void nextbtnclick8()
    {
		canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level9a");
    }
	
	public void nextbtnclick13()
    {
		canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level14a");
    }

    public void nextbtnclick4()
    {
       	canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level5");
    }
	
	public void nextbtnclick9()
    {
       canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level10a");
    }
	
		public void nextbtnclick14()
    {
       canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level15a");
    }
	


    public void nextbtnclick5()
    {
        canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level6a");
    }
	
	public void nextbtnclick10()
    {
        canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level11a");
    }
	
	public void nextbtnclick15()
    {
        canvas.SetActive (false);
		Loading.SetActive (true);
        sound.PlayOneShot(clickSound);
        Application.LoadLevel("Level15");
    }


    /// <summary>
    /// Fails the level 1.5 seconds later. It does so only when no object tagged myActionCam exists
    /// and the Gun script has not confirmed an enemy death. A leftover bullet is removed a second
    /// after the call.
    /// </summary>
    public void LevelFailDelayFuntwo()
    {
        if (GameObject.FindGameObjectWithTag("myActionCam") == null)
        {
            if (!Gun.enemyDeathConform)
            {
                Time.timeScale = 1;
                // This test passes unless the level has completed and the game is paused at the
                // same time.
                if (levelCompBool == false || pauseBool == false)
                {
                    if (GameObject.FindGameObjectWithTag("Bullet"))
                        Destroy(GameObject.FindGameObjectWithTag("Bullet"), 1.0f);
                    Invoke("LevelFailfun", 1.5f);
                }
            }
        }
    }

    /// <summary>
    /// Each of the three guarded fail blocks skips only one helicopter scene, so every scene passes
    /// through at least two of them. LevelFailfun's own guard makes the extra calls harmless. The
    /// helicopter branches instead hide the player controls, switch to the helicopter camera, and
    /// start the helicopter sequence when the boss has escaped.
    /// </summary>
    public void LevelFailDelayFun()
    {
        if (!Application.loadedLevelName.Equals("Level3"))
        {
            if (GameObject.FindGameObjectWithTag("myActionCam") == null)
            {
                if (!Gun.enemyDeathConform)
                {

                    Time.timeScale = 1;
                    // This test passes unless the level has completed and the game is paused at
                    // the same time.
                    if (levelCompBool == false || pauseBool == false)
                    {
                        if (GameObject.FindGameObjectWithTag("Bullet"))
                            Destroy(GameObject.FindGameObjectWithTag("Bullet"), 1.0f);
                        Invoke("LevelFailfun", .1f);
                    }
                }
            }
        }

        if (Application.loadedLevelName.Equals("Level3"))
        {
            Player.SetActive(false);
            Fire.SetActive(false);
            Zoom.SetActive(false);
            HeliCAmera.SetActive(true);
            pausebtn.SetActive(false);
			
			  // When the boss has escaped, the boss is hidden and helifly starts 3 seconds later.
			  // helifly calls back here 4 seconds after that, and by then flyforward is set.
			  if(Mission3Fail.bossescape)
                {
                   
				   if(GameObject.Find("Boss")!=null)
					{
						 GameObject.Find("Boss").SetActive(false);
                        

                        Invoke("helifly", 3);
					}
                }
			
			 // flyforward is set only after the climb has ended, so the failure follows the
			 // helicopter's departure.
			 if (flyforward)
            {
                Invoke("LevelFailfun", .1f);
            }
        }

        if(!Application.loadedLevelName.Equals("Level13a"))
         {
            if (GameObject.FindGameObjectWithTag("myActionCam") == null)
            {
                if (!Gun.enemyDeathConform)
                {

                    Time.timeScale = 1;
                    if (levelCompBool == false || pauseBool == false)
                    {
                        if (GameObject.FindGameObjectWithTag("Bullet"))
                            Destroy(GameObject.FindGameObjectWithTag("Bullet"), 1.0f);
                        Invoke("LevelFailfun", .1f);
                    }
                }
            }
        }

        if (Application.loadedLevelName.Equals("Level13a"))
        {
            Player.SetActive(false);
            Fire.SetActive(false);
            Zoom.SetActive(false);
            HeliCAmera.SetActive(true);
            pausebtn.SetActive(false);

            if (Mission3Fail.bossescape)
            {

                if (GameObject.Find("Boss") != null)
                {
                    GameObject.Find("Boss").SetActive(false);


                    Invoke("helifly", 3);
                }
            }

            if (flyforward)
            {
                Invoke("LevelFailfun", .1f);
            }
        }
		
		  if(!Application.loadedLevelName.Equals("Level8a"))
         {
            if (GameObject.FindGameObjectWithTag("myActionCam") == null)
            {
                if (!Gun.enemyDeathConform)
                {

                    Time.timeScale = 1;
                    if (levelCompBool == false || pauseBool == false)
                    {
                        if (GameObject.FindGameObjectWithTag("Bullet"))
                            Destroy(GameObject.FindGameObjectWithTag("Bullet"), 1.0f);
                        Invoke("LevelFailfun", .1f);
                    }
                }
            }
        }

        if (Application.loadedLevelName.Equals("Level8a"))
        {
            Player.SetActive(false);
            Fire.SetActive(false);
            Zoom.SetActive(false);
            HeliCAmera.SetActive(true);
            pausebtn.SetActive(false);

            if (Mission3Fail.bossescape)
            {

                if (GameObject.Find("Boss") != null)
                {
                    GameObject.Find("Boss").SetActive(false);


                    Invoke("helifly", 3);
                }
            }

            if (flyforward)
            {
                Invoke("LevelFailfun", .1f);
            }
        }

        // Runs in every scene: an escaped "Boss1" also starts the helicopter sequence.
        if (Mission3Fail.bossescape)
        {

            if (GameObject.Find("Boss1") != null)
            {
                GameObject.Find("Boss1").SetActive(false);


                Invoke("helifly", 3);
            }
        }

        if (flyforward)
        {
            Invoke("LevelFailfun", .1f);
        }
    }

    /// <summary>
    /// Shows the failure screen once. It plays the fail sound, picks the reason panels from the
    /// static flags that other scripts set, hides the player controls, and requests an ad.
    /// </summary>
    public void LevelFailfun()
    {
        // Several scheduled calls can arrive, and only the first one acts, because of this flag.
        if (!levelFailBool)
        {
			// The blood overlay appears only when health is below 2, for example 1 or 0.
			if(healthOfPlayer < 2)
			{
				blood.SetActive(true);
			}
            levelFailBool = true;
            sound.PlayOneShot(missionfailsound);

            Destroy(GameObject.FindGameObjectWithTag("Civilian"));
            Destroy(GameObject.FindGameObjectWithTag("Civilian"));

            // The escape panel appears here. The flag itself is cleared further down, after its
            // sound has been played.
            if (EndPoint.enemyescape)
            {
                targetEscape.SetActive(true);

            }
			
			pausebtn.SetActive(false);

            // The flag is consumed so that a later failure does not show the civilian panel again.
            if (Hit_Head.civiliankillsound)
            {
                Hit_Head.civiliankillsound = false;
                civiliankilled.SetActive(true);
            }

            // The empty-health panel appears only for drone deaths when the car attack flag is not
            // also set.
            if (!Hit_Normal.attackoncar)
            {
                if (dronebulletmanage.dronebulletkilled)
                {
                    healthEmpty.SetActive(true);
                }
            }

            // A car attack shows its own panel and plays the fail clip a second time.
            if (Hit_Normal.attackoncar)
            {
                Hit_Normal.attackoncar = false;
               
                attackoncarGO.SetActive(true);
                sound.PlayOneShot(missionfailsound);
                


            }

            if (EndPoint.enemyescape)
            {
                EndPoint.enemyescape = false;

                sound.PlayOneShot(enemyescapesound);


            }




            // The action camera stops following its target once the mission has failed.
            if (GameObject.Find("AS_ActionCamera"))
            {
                GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
            }

            LevelFailGM.SetActive(true);

            Player.SetActive(false);
            // Deactivating Player would also deactivate any camera parented under it. Detaching
            // the camera first keeps it rendering behind the fail screen.
            if(!Application.loadedLevelName.Equals("Level3"))
            {
            FPSCAmera.transform.parent = null;
                }
            
		
        

            Fire.SetActive(false);
            Zoom.SetActive(false);

            // tips was rolled in Start, so only one of the two tip panels is shown.
            if (tips == 1)
            {
                tip1.SetActive(true);
            }

            if (tips == 2)
            {
                tip2.SetActive(true);
            }

            // Only one ad per scene load, because pause, fail and complete all share this flag.
            if(isadshow==false)
            {
                AdsManager.Instance.Evnonix_Heyzapp();
                isadshow = true;
            }



            if (PlayerPrefs.GetInt("adfree") == 0)
            {
            }
        }

        
    }
    

    /// <summary>
    /// Marks completion at once and schedules LevelComFun after a delay chosen by scene: 1 second
    /// for Level1, Level6a and Level11a, 3 seconds for Level2, Level7a and Level12a, and 2 seconds
    /// for the rest.
    /// </summary>
    public void LevelComDelayFun()
    {
        levelCompBool = true;
        // This test passes unless the level has already failed and the game is paused at the same
        // time.
        if (!levelFailBool || !pauseBool)
        {
		
       if (Application.loadedLevelName.Equals("Level1"))
            {
                Invoke("LevelComFun", 1);
            }
			
		if (Application.loadedLevelName.Equals("Level6a"))
            {
                Invoke("LevelComFun", 1);
            }
            if (Application.loadedLevelName.Equals("Level7a"))
            {
                Invoke("LevelComFun", 3);
            }
			
			if (Application.loadedLevelName.Equals("Level8a"))
            {
                Invoke("LevelComFun", 2f);
            }
			
			if (Application.loadedLevelName.Equals("Level9a"))
            {
                Invoke("LevelComFun", 2);
            }
			
			if (Application.loadedLevelName.Equals("Level11a"))
            {
                Invoke("LevelComFun", 1);
            }
        
			 if (Application.loadedLevelName.Equals("Level12a"))
            {
                Invoke("LevelComFun", 3);
            }
			
			if (Application.loadedLevelName.Equals("Level13a"))
            {
                Invoke("LevelComFun", 2f);
            }
			
			if (Application.loadedLevelName.Equals("Level14a"))
            {
                Invoke("LevelComFun", 2);
            }

            if (Application.loadedLevelName.Equals("Level2"))
            {
                Invoke("LevelComFun", 3);
            }
			
            if(Application.loadedLevelName.Equals("Level3"))
            {
                Invoke("LevelComFun", 2);
            }
            
			if (Application.loadedLevelName.Equals("Level4"))
            {
                Invoke("LevelComFun", 2);
            }
            
			// In the civilian-protection levels, a civilian death flagged by the AttackOnCivilian
			// component on "GameObject0" turns completion into a failure 2 seconds later, and the
			// completion flag is cleared again.
			if (Application.loadedLevelName.Equals("Level5"))
            {
                if (GameObject.Find("GameObject0").GetComponent<AttackOnCivilian>().civiliandeathBool)
                {
                    Invoke("LevelFailDelayFun", 2);
                    levelCompBool = false;
                }
                else
                {
                    Invoke("LevelComFun", 2);
                }
            }
			
			 if (Application.loadedLevelName.Equals("Level10a"))
            {
                if (GameObject.Find("GameObject0").GetComponent<AttackOnCivilian>().civiliandeathBool)
                {
                    Invoke("LevelFailDelayFun", 2);
                    levelCompBool = false;
                }
                else
                {
                    Invoke("LevelComFun", 2);
                }
            }
			
			if (Application.loadedLevelName.Equals("Level15a"))
            {
                if (GameObject.Find("GameObject0").GetComponent<AttackOnCivilian>().civiliandeathBool)
                {
                    Invoke("LevelFailDelayFun", 2);
                    levelCompBool = false;
                }
                else
                {
                    Invoke("LevelComFun", 2);
                }
            }
        }
    }


    public void ShowHezApp()
    {

        if (PlayerPrefs.GetInt("adfree") == 0)
        {
           }
        
    }

    /// <summary>
    /// Banks the scene score on top of the saved total. For example, a saved 5000 plus a score of
    /// 8000 stores and shows 13000. It then shows the completion panel and hides the player
    /// controls.
    /// </summary>
    public void LevelComFun()
    {
        // A failure that has already been shown stops this delayed completion.
        if (!levelFailBool)
        {
            totalscore = PlayerPrefs.GetInt("totalcash") + score;
            PlayerPrefs.SetInt("totalcash", totalscore);
            cash.text = totalscore.ToString();
            sound.PlayOneShot(missioncompsound);
			
			pausebtn.SetActive(false);

            LevelCompleteGM.SetActive(true);
			
			if (GameObject.Find("AS_ActionCamera"))
            {
                GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
            }

			// When no "Camera" object is found, the FPS camera is detached so that deactivating
			// Player below does not also switch it off.
			if (GameObject.Find("Camera") == null)
			{
				 FPSCAmera.transform.parent = null;
			}
			
            Player.SetActive(false);
            Fire.SetActive(false);
            Zoom.SetActive(false);

          
        }
    }


    public void iSoldierMethod()
    {
        isoldier.SetActive(true);
    }

    /// <summary>
    /// Called for each kill. It adds points, then compares the running score with the current
    /// scene's threshold, writes the next level's unlock key, and starts completion with one ad
    /// request.
    /// </summary>
    public void scorefun()
    {   
		// In Level3 this first increment is skipped.
		if (!Application.loadedLevelName.Equals("Level3"))
        {
            score += 1000;
        }
        // A boss kill adds 8000. If the "sol" soldier is still moving, it is stopped and set to
        // its Idle1 clip.
        if (Hit_Body.bosskill)
            {
                score += 8000;
                if (GameObject.FindGameObjectWithTag("sol"))
                {
                    GameObject sol = GameObject.FindGameObjectWithTag("sol");

                    if (sol.GetComponent<iMove>().enabled==true)
                    {
                        sol.GetComponent<iMove>().ChangeSpeed(0);
                        Animation a = GameObject.FindGameObjectWithTag("sol").GetComponent<Animation>();
                        a.Play("Idle1");
                    }
                }
            }

        // Level1 completes only when the score is exactly 1000. With a fresh score of 0, the first
        // call reaches 1000 at the top of this method and meets the test.
        if (Application.loadedLevelName.Equals("Level1"))
		{
            if (score == 1000)
            {
                Invoke("LevelComDelayFun", 3f);
				Player.SetActive(false);
			

				// Stores the unlock of the next level as the value 1 under that level's key.
				PlayerPrefs.SetInt("Level2Lock", 1);
				level1complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
				


            }
		}

		// The thresholds differ by level: 8000 here and in Level3, Level4, Level5, Level6a,
		// Level8a and Level13a. Level7a needs 12000, Level11a 16000, Level9a and Level10a 20000,
		// Level12a 25000, and Level14a and Level15a 30000.
		if(Application.loadedLevelName.Equals("Level2"))
		{
				if (score >= 8000)
				{
					LevelComDelayFun();

					PlayerPrefs.SetInt("Level3Lock", 1);
					level2complete = true;
					if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
					
							
				}
		}

		if(Application.loadedLevelName.Equals("Level3"))
		{
			if (score >= 8000)
			{
				LevelComDelayFun();
				
				PlayerPrefs.SetInt("Level4Lock", 1);
				level3complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
			
			
			}
		}
		
		if(Application.loadedLevelName.Equals("Level8a"))
		{
			if (score >= 8000)
			{
				LevelComDelayFun();
				
				PlayerPrefs.SetInt("Level9aLock", 1);
				level8complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
			
			
			}
		}
		
		if(Application.loadedLevelName.Equals("Level13a"))
		{
			if (score >= 8000)
			{
				LevelComDelayFun();
				
				PlayerPrefs.SetInt("Level14aLock", 1);
				level13complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
			
			
			}
		}
        
		if(Application.loadedLevelName.Equals("Level4"))
		{
			if (score >= 8000)
			{
				LevelComDelayFun();
				
				PlayerPrefs.SetInt("Level5Lock", 1);
				level4complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
			
			
			}
		}
		
		if(Application.loadedLevelName.Equals("Level14a"))
		{
			if (score >= 30000)
			{
				LevelComDelayFun();
				
				PlayerPrefs.SetInt("Level15aLock", 1);
				level14complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
				

			
			}
		}
		
		if(Application.loadedLevelName.Equals("Level9a"))
		{
			if (score >= 20000)
			{
				LevelComDelayFun();
				
				PlayerPrefs.SetInt("Level10aLock", 1);
				level9complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
				
			
			}
		}
		
		if (Application.loadedLevelName.Equals("Level5"))
		{
			if (score >= 8000)
			{
				PlayerPrefs.SetInt("Level6Lock", 1);
				LevelComDelayFun();
				level5complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
			}
		}

		if (Application.loadedLevelName.Equals("Level10a"))
		{
			if (score >= 20000)
			{
				PlayerPrefs.SetInt("Level11aLock", 1);
				LevelComDelayFun();
				level10complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
			}
		}
		
		if (Application.loadedLevelName.Equals("Level15a"))
		{
			if (score >= 30000)
			{
				PlayerPrefs.SetInt("Level15aLock", 1);
				LevelComDelayFun();
				level15complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
			}
		}

		// An Invoke with a tiny delay defers completion to a later frame instead of calling it
		// inline.
		if(Application.loadedLevelName.Equals("Level6a"))
		{
			if (score >= 8000)
			{
				Invoke("LevelComDelayFun",.0005f);
				Player.SetActive(false);
				PlayerPrefs.SetInt("Level7aLock", 1);
				level6complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
				
			}
			
		}
		if(Application.loadedLevelName.Equals("Level11a"))
		{
			if (score >= 16000)
			{
				LevelComDelayFun();
				Player.SetActive(false);
				
				
				PlayerPrefs.SetInt("Level12aLock", 1);
				level11complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
				
				
			}
		}
		
		if(Application.loadedLevelName.Equals("Level7a"))
		{
			if (score >= 12000)
			{
				LevelComDelayFun();
				
				
				PlayerPrefs.SetInt("Level8aLock", 1);
				level7complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
				
				
			}
		}
		if(Application.loadedLevelName.Equals("Level12a"))
		{
			if (score >= 25000)
			{
				LevelComDelayFun();
				
				
				PlayerPrefs.SetInt("Level13aLock", 1);
				level12complete = true;
				if(isadshow==false)
					{
						AdsManager.Instance.Evnonix_ApplovinUnityAdmob();
						isadshow = true;
					}
				
				
			}
		}

		// These later increments run after every level check, so they only count toward the checks
		// made on the next call.
		if (!Application.loadedLevelName.Equals("Level8a"))
        {
            score += 1000;
        }
		
        if (Hit_Body.bosskill)
		{
		    score += 8000;
			if (GameObject.FindGameObjectWithTag("sol"))
			{
				GameObject sol = GameObject.FindGameObjectWithTag("sol");

				if (sol.GetComponent<iMove>().enabled==true)
				{
					sol.GetComponent<iMove>().ChangeSpeed(0);
					Animation a = GameObject.FindGameObjectWithTag("sol").GetComponent<Animation>();
					a.Play("Idle1");
				}
			}
		}
		
		
		if (!Application.loadedLevelName.Equals("Level13a"))
        {
            score += 1000;
        }
		
        if (Hit_Body.bosskill)
            {
                score += 8000;
                if (GameObject.FindGameObjectWithTag("sol"))
                {
                    GameObject sol = GameObject.FindGameObjectWithTag("sol");

                    if (sol.GetComponent<iMove>().enabled==true)
                    {
                        sol.GetComponent<iMove>().ChangeSpeed(0);
                        Animation a = GameObject.FindGameObjectWithTag("sol").GetComponent<Animation>();
                        a.Play("Idle1");
                    }
                }
            }
        // The boss bonus belongs to the boss's own kill, so the flag is cleared once it is scored.
        Hit_Body.bosskill = false;
    }

    /// <summary>
    /// Returns to the scene with build index 0. It first clears the menu's levelSelection flag,
    /// restores normal time and hides every panel.
    /// </summary>
    public void menubtnclick()
    {
		menu.levelSelection = false;
		
		Loading.SetActive (true);
		
		Time.timeScale = 1;
		canvas.SetActive (false);
		pauseGM.SetActive(false);
		LevelFailGM.SetActive(false);
		LevelCompleteGM.SetActive(false);
		sound.PlayOneShot(clickSound);

		// With a delay of 0, Destroy removes the object at the end of this frame, before the scene
		// change completes.
		Destroy(GameObject.Find("Environment"),0);

		Application.LoadLevel(0);
    }


    /// <summary>
    /// Toggles pause. It is refused once the level has failed or completed, so the end screens
    /// cannot be paused.
    /// </summary>
    public void PauseFun()
    {
        if (!levelFailBool && !levelCompBool)
        {
            // Toggling means the Escape key and the pause button share this one method for both
            // pausing and resuming.
            pauseBool = !pauseBool;
            sound.PlayOneShot(clickSound);

            if (pauseBool)
            {
				
					bgmusic.Pause ();
				
				if(GameObject.Find("BG3")!= null)
				{
					bgmusicCity.Pause ();
				}

				// The gun view camera is switched off while paused.
				GunViewCamera.SetActive (false);
				
				// At timeScale 0, pending Invoke calls stop counting down until play resumes.
				Time.timeScale = 0;
				
				
				
				
				pauseGM.SetActive(true);

                // The helicopter sound object is optional, so it is checked before it is toggled.
                if (helisoundGO)
                {
                    helisoundGO.SetActive(false);
                }

                canvas.SetActive (false);
                pausebtn.SetActive(false);
                if(aditionalCamera)
                { 

				aditionalCamera.SetActive(false);
                }

                // The pause screen uses the same once-per-scene ad allowance as the end screens.
                if (isadshow == false)
                {

           
                    AdsManager.Instance.Evnonix_UnityAdmobApplovin();
                    isadshow = true;
                }


                if (PlayerPrefs.GetInt("adfree") == 0)
                {
                }

            }
            else if(!pauseBool)
            {
              

                if(PlayerPrefs.GetInt("adfree") == 0)
                {
                  
                }


				
				// Resuming undoes every pause step. It also reactivates Player and enables its
				// child Gun component.
				bgmusic.Play ();
				
				if(GameObject.Find("BG3")!= null)
				{
					bgmusicCity.Play ();
				}
				
				Time.timeScale = 1;

				GunViewCamera.SetActive (true);
                if (helisoundGO)
                {
                    helisoundGO.SetActive(true);
                }
                pauseGM.SetActive(false);
                pausebtn.SetActive(true);
				
			
                 Player.SetActive(true);
				Player.GetComponentInChildren<Gun>().enabled = true;
					
			    canvas.SetActive (true);	
                if(aditionalCamera)
                {
				aditionalCamera.SetActive(true);
                }

            }
        }
    }




    /// <summary>
    /// Plays the idle animation through h1's EnemyAttack. h1 must have been bound in Start or sol1.
    /// </summary>
    public void hitAnim()
    {
        h1.GetComponent<EnemyAttack>().idleAnim();
    }

    /// <summary>
    /// Schedules run 2.5 seconds later.
    /// </summary>
    public void RunO()
    {
        Invoke("run", 2.5f);
    }

    /// <summary>
    /// Switches the current scene's enemies from scripted movement to attacking. Depending on the
    /// scene, civilians either run at speed 3.35 or stop and crouch. run is reached by Invoke from
    /// Start or RunO.
    /// </summary>
    public void run()
    {
        if (Application.loadedLevelName.Equals("Level1"))
        {
            if (GameObject.Find("Soldier"))
            {
                runanimbool = true;
                // Movement is halted through iMove and iTween, and any playing animation is
                // stopped, before EnemyAttack takes control.
                h1.GetComponent<iMove>().ChangeSpeed(0);
                h1.GetComponent<iMove>().enabled = false;
                h1.GetComponent<iTween>().enabled = false;
				if(h1.GetComponent<Animation>() != null)
				{
                h1.GetComponent<Animation>().Stop();
				}
                h1.GetComponent<EnemyAttack>().enabled = true;
                // hitAnim runs a tenth of a second later, after EnemyAttack has been enabled.
                Invoke("hitAnim", .1f);
                
                // Sets EnemyAttack's timeAttack to 4 for this soldier.
                h1.GetComponent<EnemyAttack>().timeAttack = 4;
                // The loops use the raw tag arrays for their length and the copied arrays for
                // access. Start made both the same size.
                if (maleCivilianObj != null)
                {
                    for (j = 0; j < maleCivilianObj.Length; j++)
                    {
                        maleCiviliansGO[j].GetComponent<iMove>().ChangeSpeed(3.35f);

                    }
                }
                if (femaleCivilianobj != null)
                {
                    for (i = 0; i < femaleCivilianobj.Length; i++)
                    {
                        femaleCiviliaans[i].GetComponent<iMove>().ChangeSpeed(3.35f);
                    }
                }
            }
        }
			// In these scenes, every object tagged Soldier has its EnemyAttack enabled. null
			// entries are skipped.
			if(Application.loadedLevelName.Equals("Level2"))
			{
						soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
										runanimbool=true;
										soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
								}
			}
			
			if(Application.loadedLevelName.Equals("Level7a"))
			{
						soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
										runanimbool=true;
										soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
								}
			}
			
			if(Application.loadedLevelName.Equals("Level12a"))
			{
						soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
										runanimbool=true;
										soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
								}
			}
			 // Here runanimbool is set inside the loop, so it stays unchanged when no soldier is
			 // found.
			 if (Application.loadedLevelName.Equals("Level3"))
				{
							soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									soldierAll[i].GetComponent<EnemyAttack>().enabled = true;	
									}
									runanimbool=true;
								}
				}
			
			if (Application.loadedLevelName.Equals("Level8a"))
				{
							soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									soldierAll[i].GetComponent<EnemyAttack>().enabled = true;	
									}
										runanimbool=true;
								}
				}
				
				if (Application.loadedLevelName.Equals("Level13a"))
				{
							soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									soldierAll[i].GetComponent<EnemyAttack>().enabled = true;	
									}
									
									runanimbool=true;
								}
				}
				
				// Level4 repeats the same step for five tags. Each enemy that has an iMove is
				// stopped and its iTween disabled, which assumes that an object with iMove also
				// has iTween.
				if (Application.loadedLevelName.Equals("Level4"))
				{


							soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									if(soldierAll[i].GetComponent<iMove>()!= null)
                                     {
										soldierAll[i].GetComponent<iMove>().ChangeSpeed(0);
										soldierAll[i].GetComponent<iMove>().enabled = false;
										soldierAll[i].GetComponent<iTween>().enabled = false;
                                     }


									    soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
									
									runanimbool=true;
								}
								soldierAll = GameObject.FindGameObjectsWithTag("BE");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									if(soldierAll[i].GetComponent<iMove>()!= null)
                                     {
										soldierAll[i].GetComponent<iMove>().ChangeSpeed(0);
										soldierAll[i].GetComponent<iMove>().enabled = false;
										soldierAll[i].GetComponent<iTween>().enabled = false;
                                     }


									    soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
									
									runanimbool=true;
								}
								
								soldierAll = GameObject.FindGameObjectsWithTag("BE2");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									if(soldierAll[i].GetComponent<iMove>()!= null)
                                     {
										soldierAll[i].GetComponent<iMove>().ChangeSpeed(0);
										soldierAll[i].GetComponent<iMove>().enabled = false;
										soldierAll[i].GetComponent<iTween>().enabled = false;
                                     }


									    soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
									
									runanimbool=true;
								}

								soldierAll = GameObject.FindGameObjectsWithTag("FE2");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									if(soldierAll[i].GetComponent<iMove>()!= null)
                                     {
										soldierAll[i].GetComponent<iMove>().ChangeSpeed(0);
										soldierAll[i].GetComponent<iMove>().enabled = false;
										soldierAll[i].GetComponent<iTween>().enabled = false;
                                     }


									    soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
									
									runanimbool=true;
								}
								
								soldierAll = GameObject.FindGameObjectsWithTag("FE");
							for(int i=0; i < soldierAll.Length; i++)
								{

									if(soldierAll[i] != null)
									{
									if(soldierAll[i].GetComponent<iMove>()!= null)
                                     {
										soldierAll[i].GetComponent<iMove>().ChangeSpeed(0);
										soldierAll[i].GetComponent<iMove>().enabled = false;
										soldierAll[i].GetComponent<iTween>().enabled = false;
                                     }


									    soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
									}
									
									runanimbool=true;
								}
								

								
				}									
			
				// Same as Level1, but hitAnim is given a delay of 0, which still defers it rather
				// than calling it inline.
				if (Application.loadedLevelName.Equals("Level6a"))
				{
					if (GameObject.Find("Soldier"))
					{
						runanimbool = true;
						h1.GetComponent<iMove>().ChangeSpeed(0);
						h1.GetComponent<iMove>().enabled = false;
						h1.GetComponent<iTween>().enabled = false;
						if(h1.GetComponent<Animation>() != null)
						{
						h1.GetComponent<Animation>().Stop();
						}
						h1.GetComponent<EnemyAttack>().enabled = true;
						Invoke("hitAnim", 0f);
						
						h1.GetComponent<EnemyAttack>().timeAttack = 4;
						if (maleCivilianObj != null)
						{
							for (j = 0; j < maleCivilianObj.Length; j++)
							{
								maleCiviliansGO[j].GetComponent<iMove>().ChangeSpeed(3.35f);

							}
						}
						if (femaleCivilianobj != null)
						{
							for (i = 0; i < femaleCivilianobj.Length; i++)
							{
								femaleCiviliaans[i].GetComponent<iMove>().ChangeSpeed(3.35f);
							}
						}
					}
				}
				
				// Both blocks act on h1. The second one runs only when an object named "Soldier1"
				// also exists.
				if (Application.loadedLevelName.Equals("Level11a"))
				{
				
					if (GameObject.Find("Soldier"))
					{
						runanimbool = true;
						h1.GetComponent<iMove>().ChangeSpeed(0);
						h1.GetComponent<iMove>().enabled = false;
						h1.GetComponent<iTween>().enabled = false;
						if(h1.GetComponent<Animation>() != null)
						{
						h1.GetComponent<Animation>().Stop();
						}
						h1.GetComponent<EnemyAttack>().enabled = true;
						Invoke("hitAnim", .1f);
						
						h1.GetComponent<EnemyAttack>().timeAttack = 4;
						if (maleCivilianObj != null)
						{
							for (j = 0; j < maleCivilianObj.Length; j++)
							{
								maleCiviliansGO[j].GetComponent<iMove>().ChangeSpeed(3.35f);

							}
						}
						if (femaleCivilianobj != null)
						{
							for (i = 0; i < femaleCivilianobj.Length; i++)
							{
								femaleCiviliaans[i].GetComponent<iMove>().ChangeSpeed(3.35f);
							}
						}
					}
					
					if (GameObject.Find("Soldier1"))
					{
						runanimbool = true;
						h1.GetComponent<iMove>().ChangeSpeed(0);
						h1.GetComponent<iMove>().enabled = false;
						h1.GetComponent<iTween>().enabled = false;
						if(h1.GetComponent<Animation>() != null)
						{
						h1.GetComponent<Animation>().Stop();
						}
						h1.GetComponent<EnemyAttack>().enabled = true;
						Invoke("hitAnim", .1f);
						
						h1.GetComponent<EnemyAttack>().timeAttack = 4;
						if (maleCivilianObj != null)
						{
							for (j = 0; j < maleCivilianObj.Length; j++)
							{
								maleCiviliansGO[j].GetComponent<iMove>().ChangeSpeed(3.35f);

							}
						}
						if (femaleCivilianobj != null)
						{
							for (i = 0; i < femaleCivilianobj.Length; i++)
							{
								femaleCiviliaans[i].GetComponent<iMove>().ChangeSpeed(3.35f);
							}
						 }
					      }
				       }

				// Soldiers are switched to attacking and civilians are stopped in place with a
				// crouch clip.
				if (Application.loadedLevelName.Equals("Level10a"))
				{
					runanimbool=true;
					
					soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
						for(int i=0; i < soldierAll.Length; i++)
							{
								soldierAll[i].GetComponent<EnemyAttack>().enabled = true;	
							}
					
					if (maleCivilianObj != null)
					{
						for (j = 0; j < maleCivilianObj.Length; j++)
						{
							// A male civilian is stopped and crouched only while its iMove is
							// present and enabled.
							if (maleCiviliansGO[j].GetComponent<iMove>() != null)
							{
								if(maleCiviliansGO[j].GetComponent<iMove>().enabled)
								{
									maleCiviliansGO[j].GetComponent<iMove>().ChangeSpeed(0);
									Animation a = maleCiviliansGO[j].GetComponent<Animation>();
									a.Play("maleCrouch");
								}	
							}
						}
					}
					if (femaleCivilianobj != null)
					{
						for (i = 0; i < femaleCivilianobj.Length; i++)
						{
							// A female civilian's speed is cut only if it has an iMove, but the
							// crouch clip is played on every entry, so each one needs an Animation
							// component.
							if (femaleCivilianobj[i].GetComponent<iMove>() != null)
							{
								femaleCiviliaans[i].GetComponent<iMove>().ChangeSpeed(0);
								
							}
							Animation a = femaleCivilianobj[i].GetComponent<Animation>();
                             a.Play("crouch");
						}
					}
				    }
					
				 if (Application.loadedLevelName.Equals("Level15a"))
				{
					runanimbool=true;
					
					soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
						for(int i=0; i < soldierAll.Length; i++)
							{
								soldierAll[i].GetComponent<EnemyAttack>().enabled = true;	
							}
					
					if (maleCivilianObj != null)
					{
						for (j = 0; j < maleCivilianObj.Length; j++)
						{
							if (maleCiviliansGO[j].GetComponent<iMove>() != null)
							{
								if(maleCiviliansGO[j].GetComponent<iMove>().enabled)
								{
									maleCiviliansGO[j].GetComponent<iMove>().ChangeSpeed(0);
									Animation a = maleCiviliansGO[j].GetComponent<Animation>();
									a.Play("maleCrouch");
								}	
							}
						}
					}
					if (femaleCivilianobj != null)
					{
						for (i = 0; i < femaleCivilianobj.Length; i++)
						{
							if (femaleCivilianobj[i].GetComponent<iMove>() != null)
							{
								femaleCiviliaans[i].GetComponent<iMove>().ChangeSpeed(0);
								
							}
							Animation a = femaleCivilianobj[i].GetComponent<Animation>();
                             a.Play("crouch");
						}
					}
				    }
					
        // Level5 uses the same crouch response as Level10a and Level15a.
        if (Application.loadedLevelName.Equals("Level5"))
            {
                runanimbool = true;

                soldierAll = GameObject.FindGameObjectsWithTag("Soldier");
                for (int i = 0; i < soldierAll.Length; i++)
                {
                    soldierAll[i].GetComponent<EnemyAttack>().enabled = true;
                }

                if (maleCivilianObj != null)
                {
                    for (j = 0; j < maleCivilianObj.Length; j++)
                    {
                        if (maleCiviliansGO[j].GetComponent<iMove>() != null)
                        {
                            if (maleCiviliansGO[j].GetComponent<iMove>().enabled)
                            {
                                maleCiviliansGO[j].GetComponent<iMove>().ChangeSpeed(0);
                                Animation a = maleCiviliansGO[j].GetComponent<Animation>();
                                a.Play("maleCrouch");
                            }
                        }
                    }
                }
                if (femaleCivilianobj != null)
                {
                    for (i = 0; i < femaleCivilianobj.Length; i++)
                    {
                        if (femaleCivilianobj[i].GetComponent<iMove>() != null)
                        {
                            femaleCiviliaans[i].GetComponent<iMove>().ChangeSpeed(0);
                        }
                        Animation a = femaleCivilianobj[i].GetComponent<Animation>();
                             a.Play("crouch");
                    }
                }
            }
			
			
    }

}
