/*
 * Turns bullet hits on a body into death clips, kill counts, kill-camera targets and score calls,
 * with a separate path for shooting a civilian. HeadShotFun kills at once. BodyShotFun counts hits
 * in totalHit and, in the levels it names, wakes the enemy's EnemyAttack on the first hit and
 * kills on the second. Each kill path looks up the UserInterface by object name, works on
 * components of the hit object's root, raises the shared Gun.totalkillenemy, and points the camera
 * tagged myActionCam at a rig bone. The static bosskill flag is shared by all instances and picks
 * the boss's clip and bone. CivilianShotFun calls the UserInterface's level-fail routine instead.
 */
using UnityEngine;

/// <summary>
/// Every lookup goes through transform.root. The Animation, EnemyAttack, iMove, iTween, tag and rig
/// bones are read from the topmost object, even when this script sits on a child collider.
/// </summary>
public class Hit_Body : AS_BulletHiter {
	
	/// <summary>
	/// Reassigned from the object named "User Interface" on each kill and scoring path.
	/// CivilianShotFun does not look it up, so it relies on whatever value this field already
	/// holds.
	/// </summary>
	public UserInterface obj1;
	/// <summary>
	/// Once true, HeadShotFun and BodyShotFun both do nothing. This keeps a body from being counted
	/// or scored twice by further shots.
	/// </summary>
	public bool isEnemyDead;
	public GameObject istop;
	/// <summary>
	/// Counts body shots only. It starts at 0, is raised by BodyShotFun before any level check, and
	/// is reset by start().
	/// </summary>
	public int totalHit;
	/// <summary>
	/// Holds the root's Animation. Each path reassigns it before the first CrossFade it makes.
	/// </summary>
	public Animation anim;

	/// <summary>
	/// Static, so one flag is shared by every Hit_Body in the scene. A boss kill sets it for that
	/// kill's clip, kill camera and boss score; UserInterface.scorefun clears it once that kill is
	/// scored, as UserInterface.Start and start() do.
	/// </summary>
	public static  bool bosskill;
	
	/// <summary>
	/// Static, so one value is shared by all instances. CivilianShotFun sets it, and start() does
	/// not reset it.
	/// </summary>
	public static bool civiliankillsound=false;

	/// <summary>
	/// The lowercase name means Unity does not call this as its Start message, so it runs only when
	/// other code calls it. Because bosskill is static, calling it on any one instance clears the
	/// flag for all of them.
	/// </summary>
	public void start()
	{
		bosskill=false;
		isEnemyDead=false;
		totalHit=0;
	}

	/// <summary>
	/// A head shot kills on the first call in every level. Later calls, including BodyShotFun,
	/// return at once because isEnemyDead is set on every path through the method.
	/// </summary>
	public void HeadShotFun() 
	{
		if(!isEnemyDead)
		{
			// If no object is named "User Interface", Find returns null and the GetComponent call
			// throws before anything else happens.
			obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();

			// A root with iMove must also have an iTween component, or its iTween line throws. Speed is
			// set to zero before the movers are disabled so the body stops where it was hit.
			if (gameObject.transform.root.GetComponent<iMove>()!=null) 
			{
				gameObject.transform.root.GetComponent<iMove>().ChangeSpeed(0);
				gameObject.transform.root.GetComponent<iMove>().enabled=false;
				gameObject.transform.root.GetComponent<iTween>().enabled=false;
			}

			// Later steps crossfade through this field but set clip speed through a fresh
			// GetComponent on the root. Both reach the same Animation.
			anim=gameObject.transform.root.GetComponent<Animation>();

			// Level13a and Level8a each handle the kill in their own block below, so that a head
			// shot counts one kill, plays one death clip and scores once in every level.
			if(Application.loadedLevelName.Equals("Level13a")==false && Application.loadedLevelName.Equals("Level8a")==false)
			{
			// Example trace for a boss in Level3 with bosskill false. The first block sets
			// bosskill to true, and the second block then crossfades to maleDeath01 at 0.4 speed.
			// For a non-boss, Die plays only while bosskill is false.
			if(Application.loadedLevelName.Equals("Level3"))
			{
				if(gameObject.transform.root.tag!="Boss")
				{
					if(bosskill==false)
						anim.CrossFade("Die");
				}
				else if(gameObject.transform.root.tag=="Boss")
				{
					if(bosskill==false)
						bosskill=true;
				}
				
				if(gameObject.transform.root.tag=="Boss")
				{
					if(bosskill==true)
						anim.CrossFade("maleDeath01");			
				
					if(bosskill==true)
						gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;
				}
			}

			// Outside Level3 this block ignores the tag, so a root tagged Boss also plays Die
			// here. It also leaves bosskill untouched.
			if(Application.loadedLevelName.Equals("Level3")==false)
			{
				anim.CrossFade("Die");
			}

			// The kill count goes up before the flag is set. Both steps run once per body because
			// of the guard at the top.
			Gun.totalkillenemy++;
			isEnemyDead=true;

			
			// A speed of 0.4 plays the Die clip at 40% of normal rate. The boss is skipped here
			// because its clip is maleDeath01, which was slowed above.
			if(gameObject.transform.root.tag!="Boss")
			{
				gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;
			}

			// The kill camera is optional, and a scene without a myActionCam-tagged object skips
			// the retargeting. If the camera exists, it must carry smoothlookAtCS.
			if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
			{
				if(bosskill==false)
				{
					// The root must have a child named Bip001, or FindChild returns null and
					// reading .transform throws.
					GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
				}

				if(bosskill==true)
				{
					// Only a kill that set bosskill in the Level3 branch reaches this line, so the
					// boss rig must have a child named Bip01.
					GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
				}
			}

			// Scores exactly once per head-shot kill in every level except Level13a and Level8a.
			obj1.scorefun();
			}
			else
			{
		// Same boss and non-boss choice as the Level3 branch above. Inside this block the level is
		// always Level13a, so the clip is picked only by tag and bosskill.
		if(Application.loadedLevelName.Equals("Level13a"))
		{
			if(gameObject.transform.root.tag!="Boss")
			{
				if(bosskill==false)
					anim.CrossFade("Die");
			}
			else if(gameObject.transform.root.tag=="Boss")
			{
				if(bosskill==false)
					bosskill=true;
			}
			
			if(gameObject.transform.root.tag=="Boss")
			{
				if(bosskill==true)
					anim.CrossFade("maleDeath01");			
				
				if(bosskill==true)
					gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;
			}
		
		if(Application.loadedLevelName.Equals("Level13a")==false)
		{
			anim.CrossFade("Die");
		}
		
		// Each of the two level blocks in this branch counts the kill itself. Only the one
		// matching the loaded level runs.
		Gun.totalkillenemy++;
		isEnemyDead=true;
		
		if(gameObject.transform.root.tag!="Boss")
		{
			gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;
		}

		if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
		{
			if(bosskill==false)
			{
				// Bip001 is used for a non-boss rig, and Bip01 for the boss once bosskill has been
				// set above.
				GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
			}
			
			if(bosskill==true)
			{
				GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
			}
		}
		}
		
		// Mirrors the Level13a block step for step, for Level8a.
		if(Application.loadedLevelName.Equals("Level8a"))
		{
			if(gameObject.transform.root.tag!="Boss")
			{
				if(bosskill==false)
					anim.CrossFade("Die");
			}
			else if(gameObject.transform.root.tag=="Boss")
			{
				if(bosskill==false)
					bosskill=true;
			}
			
			if(gameObject.transform.root.tag=="Boss")
			{
				if(bosskill==true)
					anim.CrossFade("maleDeath01");			
				
				if(bosskill==true)
					gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;
			}
		
		if(Application.loadedLevelName.Equals("Level8a")==false)
		{
			anim.CrossFade("Die");
		}
		
		Gun.totalkillenemy++;
		isEnemyDead=true;
		
		if(gameObject.transform.root.tag!="Boss")
		{
			gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;
		}
		
		if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
		{
			if(bosskill==false)
			{
				GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
			}
			
			if(bosskill==true)
			{
				GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
			}
		}
		}
		
		
		// Shared by both the Level13a and Level8a blocks, so a head-shot kill in either level
		// scores once.
		obj1.scorefun();
			}
		}
	}


	/// <summary>
	/// Runs through Invoke by its string name, so renaming the method breaks the delayed call
	/// without a compile error. The root must carry an EnemyAttack.
	/// </summary>
	public void hitAnim() 
	{
		gameObject.transform.root.GetComponent<EnemyAttack>().lookhere();
	}
	
	/// <summary>
	/// Levels not named in this method only raise totalHit, so a body there never dies from body
	/// shots. In the named levels, hit one provokes the enemy and hit two kills it.
	/// </summary>
	public void BodyShotFun() 
	{
		if(!isEnemyDead)
		{
			// Raised before the level checks, so the first body shot is seen as 1 and the second
			// as 2.
			totalHit++;

			// In Level1 the first hit does not score. Only the kill scores, once.
			if(Application.loadedLevelName.Equals("Level1"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					anim=gameObject.transform.root.GetComponent<Animation>();
					// EnemyAttack is enabled before lookhere is scheduled, so the delayed call
					// finds an active component.
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					// The 0.2 second delay lets this frame's hit handling finish before
					// EnemyAttack.lookhere runs.
					Invoke("hitAnim",0.2f);
					// Level1 through Level3 and the "a" levels 6a, 7a, 8a, 11a, 12a and 13a use 3
					// here. Level4, Level5, Level9a, Level10a, Level14a and Level15a use 1.
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;

				}
				
				if(totalHit==2)
				{
					// The flag is set first, so a third shot returns at the guard and cannot count
					// or score this body again.
					isEnemyDead=true;

					// Turning EnemyAttack off stops the dying enemy's attack behaviour. Level3,
					// Level8a and Level13a do not do this on a kill.
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					// Slows Die to 40% of normal speed, as the head-shot path does.
					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						// The root must have a child named Bip001 when a myActionCam object
						// exists, or this line throws.
						GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
					}
	
					obj1.scorefun();
				}
			}

			// Level2 scores at the start of each of the two hits and not again after the kill, so
			// it makes two score calls in all.
			if(Application.loadedLevelName.Equals("Level2"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();

					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;
				}
				
				// This test uses ">1" rather than "==2", but the effect is the same. isEnemyDead
				// is set inside this block, so it runs at most once.
				if(totalHit>1)
				{
					obj1.scorefun();

					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						// Inside the Level2 block the level name is never Level3, so the camera
						// always targets Bip001.
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}
						
					}	
				}
				
			}

			// On the first hit Level6a also disables iMove on the root without a null check, so
			// every body here needs that component.
			if(Application.loadedLevelName.Equals("Level6a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					// Stopping iMove here keeps the provoked enemy in place while EnemyAttack
					// takes over.
					gameObject.transform.root.GetComponent<iMove>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;

				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
					}
	
					obj1.scorefun();
				}
			}

			// Same flow as Level6a: the first hit scores, stops iMove and wakes EnemyAttack, and
			// the second hit kills and scores again.
			if(Application.loadedLevelName.Equals("Level11a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					gameObject.transform.root.GetComponent<iMove>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;

				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
					}
	
					obj1.scorefun();
				}
			}

			// Worked trace for Level7a. Hit one sets totalHit to 1, calls scorefun, enables
			// EnemyAttack and runs lookhere 0.2 s later. Hit two sets totalHit to 2, marks the
			// body dead, plays Die at 0.4, adds one kill and calls scorefun again.
			if(Application.loadedLevelName.Equals("Level7a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;
				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						// The level is Level7a inside this block, so Bip001 is the target chosen.
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}
						
					}	

					obj1.scorefun();
				}
			}

			// Same two-hit flow as Level7a, including a score call on each hit.
			if(Application.loadedLevelName.Equals("Level12a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;
					
					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;
				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;
					
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");
					
					Gun.totalkillenemy++;
					
					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;
					
					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}
						
						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}
						
					}	

					obj1.scorefun();
				}
			}

			// Here the root may lack EnemyAttack. The null check lets such bodies take a first hit
			// without throwing, and the kill path never touches the component.
			if(Application.loadedLevelName.Equals("Level13a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					
					// Only when EnemyAttack is present are it enabled and lookhere scheduled.
					// Without it, hit one just scores.
					if(gameObject.transform.root.GetComponent<EnemyAttack>()!=null)
					{
						gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

						Invoke("hitAnim",0.2f);
						gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;
					}
				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;
					
					// The kill does not disable EnemyAttack, unlike the simpler levels.
					anim=gameObject.transform.root.GetComponent<Animation>();
					
					// bosskill is cleared once the boss's kill is scored (UserInterface.scorefun),
					// so a later non-boss kill still plays "Die".
					if(gameObject.transform.root.tag!="Boss")
					{
						if(bosskill==false)
							anim.CrossFade("Die");
					}
					else if(gameObject.transform.root.tag=="Boss")
					{
						if(bosskill==false)
							bosskill=true;
					}
					
					// The kill is counted between the choice of clip and the setting of its speed,
					// so the count rises for boss and non-boss alike.
					Gun.totalkillenemy++;
					
					// Trace for a boss at hit two with bosskill false. The flag becomes true
					// above, so maleDeath01 is crossfaded here and slowed to 0.4.
					if(gameObject.transform.root.tag=="Boss")
					{
						if(bosskill==true)
							anim.CrossFade("maleDeath01");			
						
						if(bosskill==true)
							gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;
					}
					else if(gameObject.transform.root.tag!="Boss")
					{
						if(bosskill==false)
							gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

						// bosskill is false for a non-boss kill, so this does not run.
						if(bosskill==true)
							gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;			
					}
					
					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						// bosskill is set only while the boss's own kill is handled, so the boss's
						// rig gives "Bip01" and every other rig "Bip001".
						if(bosskill==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}
						
						if(bosskill==true)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}
						
					}	
					
					// One score call for the kill, on top of the one made at hit one.
					obj1.scorefun();
				}
			}
			
			// Same boss-aware two-hit flow as Level13a, with EnemyAttack optional and left enabled
			// on the kill.
			if(Application.loadedLevelName.Equals("Level8a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					
					if(gameObject.transform.root.GetComponent<EnemyAttack>()!=null)
					{
						gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;
						
						Invoke("hitAnim",0.2f);
						gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;
					}
				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					
					if(gameObject.transform.root.tag!="Boss")
					{
						if(bosskill==false)
							anim.CrossFade("Die");
					}
					else if(gameObject.transform.root.tag=="Boss")
					{
						if(bosskill==false)
							bosskill=true;
					}
					
					// Counted once for the kill, whichever clip is chosen.
					Gun.totalkillenemy++;
					
					if(gameObject.transform.root.tag=="Boss")
					{
						if(bosskill==true)
							anim.CrossFade("maleDeath01");			
						
						if(bosskill==true)
							gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;
					}
					else if(gameObject.transform.root.tag!="Boss")
					{
						if(bosskill==false)
							gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;
						
						if(bosskill==true)
							gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;			
					}
					
					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						// bosskill is set only while the boss's own kill is handled, so the boss's
						// rig gives "Bip01" and every other rig "Bip001".
						if(bosskill==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}
						
						if(bosskill==true)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}
						
					}	
					
					// The second score call for this body, after the one made at hit one.
					obj1.scorefun();
				}
			}

			// Level3 uses the same boss-aware kill as Level13a and Level8a. Together with
			// HeadShotFun's Level3 branch, these are the places in this method that can set
			// bosskill.
			if(Application.loadedLevelName.Equals("Level3"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();

				if(totalHit==1)
				{
					obj1.scorefun();

					anim=gameObject.transform.root.GetComponent<Animation>();

					// The EnemyAttack null check lets Level3 bodies without that component take a
					// first hit without throwing.
					if(gameObject.transform.root.GetComponent<EnemyAttack>()!=null)
					{
						gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

						Invoke("hitAnim",0.2f);
						gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=3;
					}
				}

				if(totalHit==2)
				{
					isEnemyDead=true;

					anim=gameObject.transform.root.GetComponent<Animation>();

					if(gameObject.transform.root.tag!="Boss")
					{
						if(bosskill==false)
							anim.CrossFade("Die");
					}
					else if(gameObject.transform.root.tag=="Boss")
					{
						if(bosskill==false)
							bosskill=true;
					}

					// The kill count rises before the boss or non-boss clip speed is set.
					Gun.totalkillenemy++;

					if(gameObject.transform.root.tag=="Boss")
					{
						if(bosskill==true)
							anim.CrossFade("maleDeath01");			
					
						if(bosskill==true)
							gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;
					}
					else if(gameObject.transform.root.tag!="Boss")
					{
						if(bosskill==false)
							gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

						if(bosskill==true)
							gameObject.transform.root.GetComponent<Animation>()["maleDeath01"].speed = 0.4f;			
					}

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						// bosskill is set only while the boss's own kill is handled, so the boss's
						// rig gives "Bip01" and every other rig "Bip001".
						if(bosskill==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(bosskill==true)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}

					}	

					// One score call for the kill, making two for this body in total.
					obj1.scorefun();
				}
			}

			// Same flow as Level7a except timeAttack is 1, and EnemyAttack is required on the
			// root.
			if(Application.loadedLevelName.Equals("Level4"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					// This value is 1, where the earlier levels use 3.
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=1;
				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}

					}	
	
					obj1.scorefun();
				}
			}

			// Same as Level4, with timeAttack set to 1.
			if(Application.loadedLevelName.Equals("Level9a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();

					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=1;
				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}

					}	
	
					obj1.scorefun();
				}
			}

			// Same as Level4, with timeAttack set to 1.
			if(Application.loadedLevelName.Equals("Level14a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=1;
				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}

					}	
	
					obj1.scorefun();
				}
			}

			// Same as Level4, with timeAttack set to 1.
			if(Application.loadedLevelName.Equals("Level5"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=1;

				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}

					}	
	
					obj1.scorefun();
				}
			}

			// Same as Level4, with timeAttack set to 1.
			if(Application.loadedLevelName.Equals("Level10a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=1;

				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}

					}	
	
					obj1.scorefun();
				}
			}

			// Same as Level4, with timeAttack set to 1, and the last level this method handles.
			if(Application.loadedLevelName.Equals("Level15a"))
			{
				obj1=GameObject.Find("User Interface").GetComponent<UserInterface>();
				
				if(totalHit==1)
				{
					obj1.scorefun();
					
					anim=gameObject.transform.root.GetComponent<Animation>();
					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=true;

					Invoke("hitAnim",0.2f);
					gameObject.transform.root.GetComponent<EnemyAttack>().timeAttack=1;

				}
				
				if(totalHit==2)
				{
					isEnemyDead=true;

					gameObject.transform.root.GetComponent<EnemyAttack>().enabled=false;

					anim=gameObject.transform.root.GetComponent<Animation>();
					
					anim.CrossFade("Die");

					Gun.totalkillenemy++;

					gameObject.transform.root.GetComponent<Animation>()["Die"].speed = 0.4f;

					if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
					{
						if(Application.loadedLevelName.Equals("Level3")==false)
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip001").transform;
						}

						if(Application.loadedLevelName.Equals("Level3"))
						{
							GameObject.FindGameObjectWithTag("myActionCam").GetComponent<smoothlookAtCS>().target=gameObject.transform.root.FindChild("Bip01").transform;
						}

					}	
	
					// The second score call for this body, after the one made at hit one.
					obj1.scorefun();
				}
			}
		}
	}

	/// <summary>
	/// Does not check isEnemyDead, so every call on a Civilian-tagged object repeats the flag and
	/// the fail call.
	/// </summary>
	public void CivilianShotFun()
	{
	
		// Tests the tag of this object itself, not the root as the other methods do.
		if(gameObject.tag=="Civilian")
		{
			// Set before the fail call, so the flag is already true when LevelFailDelayFun runs.
			civiliankillsound=true;
			
			// obj1 is not looked up in this method. It must already be set, either in the
			// Inspector or by an earlier HeadShotFun or BodyShotFun on this instance, or this call
			// throws.
			obj1.LevelFailDelayFun();
		}
	
	}

}
