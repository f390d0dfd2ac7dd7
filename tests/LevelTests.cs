/*
 * Drives the game's level scenes through the test host and asserts on statics, PlayerPrefs, UI
 * objects, animations and time scale. Each test inherits from Play, whose constructor restores the
 * captured static fields and clears PlayerPrefs and ad requests, and whose Dispose resets the
 * engine, so tests run one at a time and share no state. Small helpers turn shots into clicks on
 * Hit_Body methods, walk soldier names from Scenes, spawn the player bullet to read its look-at,
 * and poll a condition in fixed steps. Timed checks bracket a delay by asserting just before and
 * just after it, for example at 7.9 s and again 0.2 s later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Looked up on every access rather than cached, so after a scene reload it returns the new
	/// scene's UserInterface; Script takes the first instance FindObjectsOfType returns.
	/// </summary>
	static UserInterface UI => Script<UserInterface>();

	/// <summary>
	/// Clicks the path target + "/Hit_Body." + shot, e.g. Shoot("Soldier1") clicks
	/// "Soldier1/Hit_Body.HeadShotFun"; pass BodyShotFun or CivilianShotFun for the other hit
	/// kinds.
	/// </summary>
	static void Shoot(string target, string shot = "HeadShotFun") => Host.Click(target + "/Hit_Body." + shot);

	/// <summary>
	/// Shoots soldiers 0 to count-1 by the names Scenes.SoldierName gives; a count of 0 clicks
	/// nothing.
	/// </summary>
	static void ShootSoldiers(int count)
	{
		for (int k = 0; k < count; k++) Shoot(Scenes.SoldierName(k));
	}

	/// <summary>Fires the player's bullet, whose camera is the scene's kill camera (tag myActionCam), and returns its look-at.</summary>
	static smoothlookAtCS KillCamera() => ((GameObject)UnityEngine.Object.Instantiate(Scenes.PlayerBullet, Vector3.zero, Quaternion.identity)).GetComponentInChildren<smoothlookAtCS>();

	/// <summary>
	/// Polls done() once per Host.Step for at most seconds × 60 steps (25 gives 1500) and stops as
	/// soon as it is true; it never fails by itself, so callers assert the condition afterwards.
	/// </summary>
	static void WaitUntil(Func<bool> done, float seconds)
	{
		for (int n = 0; n < seconds * 60 && !done(); n++) Host.Wait(Host.Step);
	}

	/// <summary>
	/// Loads each scene in Scenes.Names, lets 1.2 s run, and checks the loaded name matches and
	/// Engine.Errors is still empty, so a failure points at the first scene that logged an error.
	/// </summary>
	[Fact]
	public void EverySceneLoadsByNameWithoutAScriptThrowing()
	{
		foreach (string scene in Scenes.Names)
		{
			Host.Start(scene);
			Host.Wait(1.2f);
			Assert.Equal(scene, Application.loadedLevelName);
			NoErrors();
		}
	}

	/// <summary>
	/// Starts Level2 with stale values to show the level resets health to 100, shows the saved cash
	/// of 500, wires its soldiers and civilian into UserInterface, and keeps the gun disabled at
	/// start but enabled by 1.1 s.
	/// </summary>
	[Fact]
	public void LevelStartsPlay()
	{
		PlayerPrefs.SetInt("totalcash", 500);
		UserInterface.healthOfPlayer = 5;
		Host.Start("Level2");
		Assert.Equal(100, UserInterface.healthOfPlayer);
		Assert.Equal("500", UI.cash.text);
		Assert.Same(Obj("Soldier2"), UI.solider2);
		Assert.Same(Obj("FemaleCivilian"), UI.femaleCiviliaans.Single());
		Assert.True(Script<StartManagerLeveltwo>().gamePlay.activeSelf);
		Assert.False(Obj("AssaultRifle04").GetComponent<Gun>().enabled);
		Host.Wait(1.1f);
		Assert.True(Obj("AssaultRifle04").GetComponent<Gun>().enabled);
		Assert.Same(Obj("Soldier").GetComponent<iMove>(), UI.h1);
		Assert.Contains("incometarget", UI.sound.oneShots);
		// GameObject.Find returns null for inactive or destroyed objects, so this checks
		// StartManager is no longer active once play begins.
		Assert.Null(Obj("StartManager"));
		NoErrors();
	}

	/// <summary>
	/// Brackets eight seconds: the soldier's EnemyAttack is still off at 7.9 s and on at 8.1 s, by
	/// which time the boss has moved more than 10 units from where it started.
	/// </summary>
	[Fact]
	public void BossLevelSendsItsSoldiersAfterEightSecondsAndTheBossWalks()
	{
		Host.Start("Level3");
		var boss = Obj("Boss").transform.position;
		Host.Wait(7.9f);
		Assert.False(Obj("Soldier").GetComponent<EnemyAttack>().enabled);
		Host.Wait(0.2f);
		Assert.True(Obj("Soldier").GetComponent<EnemyAttack>().enabled);
		Assert.True(UserInterface.runanimbool);
		Assert.True(Vector3.Distance(boss, Obj("Boss").transform.position) > 10);
	}

	/// <summary>
	/// With the static help flag set, Level1 clears it on start, holds the soldier's iMove and
	/// hides the play button until the whole message is typed into AllText within 2.5 s;
	/// GamePlayActive then closes the panel, shows pause and enables movement.
	/// </summary>
	[Fact]
	public void HelpTypesTheBriefingFirst()
	{
		StartManagerLevelone.help = true;
		Host.Start("Level1");
		var start = Script<StartManagerLevelone>();
		Assert.False(StartManagerLevelone.help);
		Assert.True(start.panel.activeSelf);
		Assert.False(start.playBtn.activeSelf);
		Assert.False(Obj("Soldier").GetComponent<iMove>().enabled);
		Host.Wait(2.5f);
		Assert.Equal(start.message, start.AllText.text);
		Assert.True(start.playBtn.activeSelf);
		Assert.True(Obj("soundController").GetComponent<AudioSource>().isPlaying);
		Host.Click("StartManagerLevelone.GamePlayActive");
		Assert.False(start.panel.activeSelf);
		Assert.True(start.pause.activeSelf);
		Assert.True(Obj("Soldier").GetComponent<iMove>().enabled);
		NoErrors();
	}

	/// <summary>
	/// A head shot scores 3000, counts one kill and plays Die at 0.4 speed; shooting the dead
	/// soldier again adds nothing, so each enemy scores once.
	/// </summary>
	[Fact]
	public void HeadShotsScoreOnceAndCompleteTheLevel()
	{
		Host.Start("Level2");
		Shoot("Soldier");
		Assert.Equal(3000, UserInterface.score);
		Assert.Equal(1, Gun.totalkillenemy);
		Assert.Equal("Die", Obj("Soldier").GetComponent<Animation>().playing);
		Assert.Equal(0.4f, Obj("Soldier").GetComponent<Animation>()["Die"].speed);
		Shoot("Soldier");
		Assert.Equal(3000, UserInterface.score);
		Shoot("Soldier1");
		Shoot("Soldier2");
		// Three of the four soldiers are down, so the next level must still be locked.
		Assert.Equal(0, PlayerPrefs.GetInt("Level3Lock"));
		Shoot("Soldier3");
		// The fourth kill unlocks Level3 and makes the only ad request of the run.
		Assert.Equal(1, PlayerPrefs.GetInt("Level3Lock"));
		Assert.True(UserInterface.level2complete);
		Assert.Equal(new[] { "Evnonix_ApplovinUnityAdmob" }, AdsManager.Instance.Requests);
		// The complete panel is bracketed between 2.9 s and 3.1 s after the last kill.
		Host.Wait(2.9f);
		Assert.False(UI.LevelCompleteGM.activeSelf);
		Host.Wait(0.2f);
		Assert.True(UI.LevelCompleteGM.activeSelf);
		// Prefs start empty, so cash is just the four head shots: 4 × 3000 = 12000, shown as text
		// too.
		Assert.Equal(12000, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal("12000", UI.cash.text);
		NoErrors();
	}

	/// <summary>
	/// Each row names a level, how many soldiers to head-shoot, whether a boss follows, and the
	/// lock key that must turn 1 only after the last required kill. Level15a's row uses its own
	/// Level15aLock key.
	/// </summary>
	[Fact]
	public void ScoreThresholdsUnlockTheNextLevelPerFamily()
	{
		var levels = new (string level, int soldiers, bool boss, string unlocks)[] {
			("Level1", 1, false, "Level2Lock"), ("Level2", 4, false, "Level3Lock"), ("Level3", 2, true, "Level4Lock"),
			("Level4", 4, false, "Level5Lock"), ("Level5", 4, false, "Level6Lock"), ("Level6a", 4, false, "Level7aLock"),
			("Level7a", 5, false, "Level8aLock"), ("Level8a", 2, true, "Level9aLock"), ("Level9a", 8, false, "Level10aLock"),
			("Level10a", 8, false, "Level11aLock"), ("Level11a", 6, false, "Level12aLock"), ("Level12a", 9, false, "Level13aLock"),
			("Level13a", 2, true, "Level14aLock"), ("Level14a", 11, false, "Level15aLock"), ("Level15a", 11, false, "Level15aLock") };
		foreach (var (level, soldiers, boss, unlocks) in levels)
		{
			// Only PlayerPrefs are wiped per row, so a lock set by an earlier row cannot satisfy
			// this row's check.
			PlayerPrefs.DeleteAll();
			Host.Start(level);
			for (int k = 0; k < soldiers; k++)
			{
				// Checked before every shot, so a level that unlocks after fewer kills than listed
				// fails here with its name.
				Assert.True(PlayerPrefs.GetInt(unlocks) == 0, level + " unlocked early");
				Shoot(Scenes.SoldierName(k));
			}
			if (boss)
			{
				// On boss levels killing all soldiers is not enough; the boss head shot must be
				// what unlocks.
				Assert.Equal(0, PlayerPrefs.GetInt(unlocks));
				Shoot("Boss");
			}
			Assert.True(PlayerPrefs.GetInt(unlocks) == 1, level + " not unlocked");
			// Every level except Level1 and Level6a must also set levelCompBool.
			Assert.True(UserInterface.levelCompBool || level == "Level1" || level == "Level6a", level);
		}
	}

	/// <summary>
	/// After all 11 Level15a soldiers fall, level15complete is set while level5complete stays
	/// false; loading Menu with levelSelection set must open mission 15's detail dialog.
	/// </summary>
	[Fact]
	public void CompletingLevel15aReopensMission15()
	{
		Host.Start("Level15a");
		ShootSoldiers(11);
		Assert.True(UserInterface.level15complete);
		Assert.False(UserInterface.level5complete);
		menu.levelSelection = true;
		Application.LoadLevel("Menu");
		Host.Wait(0.1f);
		Assert.Equal(15, menu.missionNumber);
		Assert.True(menu.missionDetailDialog);
	}

	/// <summary>
	/// In Level1 a first body shot wounds: EnemyAttack turns on with timeAttack 3 and no score, the
	/// soldier is back to Idle1 within 0.8 s, and a second body shot kills and unlocks Level2. In
	/// Level4 one body shot instead sets timeAttack to 1 and scores 3000.
	/// </summary>
	[Fact]
	public void WoundTurnsTheEnemyAndTheSecondBodyShotKills()
	{
		Host.Start("Level1");
		var attack = Obj("Soldier").GetComponent<EnemyAttack>();
		Shoot("Soldier", "BodyShotFun");
		Assert.True(attack.enabled);
		Assert.Equal(3, attack.timeAttack);
		Assert.Equal(0, UserInterface.score);
		Host.Wait(0.8f);
		Assert.Equal("Idle1", Obj("Soldier").GetComponent<Animation>().playing);
		Shoot("Soldier", "BodyShotFun");
		Assert.True(Obj("Soldier").GetComponent<Hit_Body>().isEnemyDead);
		Assert.False(attack.enabled);
		Assert.Equal(1, Gun.totalkillenemy);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Lock"));

		Host.Start("Level4");
		attack = Obj("Soldier").GetComponent<EnemyAttack>();
		Shoot("Soldier", "BodyShotFun");
		Assert.Equal(1, attack.timeAttack);
		Assert.Equal(3000, UserInterface.score);
		NoErrors();
	}

	/// <summary>
	/// Two body shots kill; the kill camera spawned beforehand must aim at the soldier's Bip001
	/// child on Level2 and at the boss's Bip01 child on Level3.
	/// </summary>
	[Fact]
	public void KillCameraAimsAtBip001AndAtBip01OnBossLevels()
	{
		Host.Start("Level2");
		var look = KillCamera();
		Shoot("Soldier", "BodyShotFun");
		Shoot("Soldier", "BodyShotFun");
		Assert.Same(Obj("Soldier").transform.FindChild("Bip001"), look.target);

		Host.Start("Level3");
		look = KillCamera();
		Shoot("Boss", "BodyShotFun");
		Shoot("Boss", "BodyShotFun");
		Assert.Same(Obj("Boss").transform.FindChild("Bip01"), look.target);
		Assert.Equal("maleDeath01", Obj("Boss").GetComponent<Animation>().playing);
		NoErrors();
	}

	/// <summary>
	/// For each boss level, one boss head shot unlocks the next level, adds one kill, plays
	/// maleDeath01 at 0.4 speed, aims the kill camera at Bip01 and leaves BossGuard idle at speed
	/// 0.
	/// </summary>
	[Fact]
	public void BossKillGivesTheBossScore()
	{
		foreach (var (level, unlocks) in new[] { ("Level3", "Level4Lock"), ("Level8a", "Level9aLock"), ("Level13a", "Level14aLock") })
		{
			Host.Start(level);
			// Read after Host.Start so the kill check is relative to whatever count the level
			// begins with.
			int kills = Gun.totalkillenemy;
			var look = KillCamera();
			Shoot("Boss");
			Assert.Equal(1, PlayerPrefs.GetInt(unlocks));
			Assert.Equal(kills + 1, Gun.totalkillenemy);
			Assert.Equal("maleDeath01", Obj("Boss").GetComponent<Animation>().playing);
			Assert.Equal(0.4f, Obj("Boss").GetComponent<Animation>()["maleDeath01"].speed);
			Assert.Same(Obj("Boss").transform.FindChild("Bip01"), look.target);
			Assert.Equal(0, Obj("BossGuard").GetComponent<iMove>().speed);
			Assert.Equal("Idle1", Obj("BossGuard").GetComponent<Animation>().playing);

			// A soldier killed after the boss dies and scores as a soldier.
			int score = UserInterface.score;
			Shoot("Soldier", "BodyShotFun");
			Shoot("Soldier", "BodyShotFun");
			Assert.Equal("Die", Obj("Soldier").GetComponent<Animation>().playing);
			Assert.Same(Obj("Soldier").transform.FindChild("Bip001"), look.target);
			// The two body shots together add 4000 on top of the score the boss kill left.
			Assert.Equal(score + 4000, UserInterface.score);
			NoErrors();
		}
	}

	/// <summary>
	/// Left alone, Level3 is polled for up to 25 s until the boss escapes; 0.2 s later the boss is
	/// gone and the heli camera and fail panel are shown.
	/// </summary>
	[Fact]
	public void EscapedBossFliesOffAndTheLevelFails()
	{
		Host.Start("Level3");
		var heli = UI.heliGO.transform;
		Vector3 parked = heli.position;
		WaitUntil(() => Mission3Fail.bossescape, 25);
		Assert.True(Mission3Fail.bossescape);
		Host.Wait(0.2f);
		Assert.Null(Obj("Boss"));
		Assert.True(UI.HeliCAmera.activeSelf);
		Assert.True(UI.LevelFailGM.activeSelf);
		Host.Wait(3f);
		// heliCanFly is set within 3 s and flyforward within 2.5 s more, by which point the
		// helicopter is over 5 units from where it was parked.
		Assert.True(UserInterface.heliCanFly);
		Host.Wait(2.5f);
		Assert.True(UserInterface.flyforward);
		Assert.True(Vector3.Distance(parked, heli.position) > 5);
	}

	/// <summary>
	/// CivilianShotFun on CivilianBody fails the level within 0.2 s with the civiliankilled panel,
	/// leaves civiliankillsound false, and exactly one object still carries the Civilian tag.
	/// </summary>
	[Fact]
	public void ShootingACivilianFailsTheLevel()
	{
		Host.Start("Level1");
		Shoot("CivilianBody", "CivilianShotFun");
		Host.Wait(0.2f);
		Assert.True(UI.civiliankilled.activeSelf);
		Assert.True(UI.LevelFailGM.activeSelf);
		Assert.False(Hit_Head.civiliankillsound);
		Assert.Single(GameObject.FindGameObjectsWithTag("Civilian"));
		NoErrors();
	}

	/// <summary>
	/// Run turns on the soldier's attack; the first hit takes health from 100 to 97 and sets the
	/// blood overlay alpha to 1, which is back to 0 within 1.5 s of killing the soldier.
	/// </summary>
	[Fact]
	public void EnemyBulletsHurtThePlayerAndFlashTheBlood()
	{
		Host.Start("Level1");
		var blood = Obj("BloodOverlay").GetComponent<UnityEngine.UI.Image>();
		Host.Click("UserInterface.run");
		Assert.True(Obj("Soldier").GetComponent<EnemyAttack>().enabled);
		WaitUntil(() => UserInterface.healthOfPlayer < 100, 6);
		Assert.Equal(97, UserInterface.healthOfPlayer);
		Assert.Equal(1f, blood.color.a);
		Shoot("Soldier");
		Host.Wait(1.5f);
		Assert.Equal(0f, blood.color.a);
		NoErrors();
	}

	/// <summary>
	/// After RunO the soldier's EnemyAttack is still off at 2.4 s; with health forced to 1, the
	/// fail panel appears within 4 s with dronebulletkilled, healthEmpty and blood set.
	/// </summary>
	[Fact]
	public void EmptyHealthFailsTheLevel()
	{
		Host.Start("Level2");
		Host.Click("UserInterface.RunO");
		Host.Wait(2.4f);
		Assert.False(Obj("Soldier").GetComponent<EnemyAttack>().enabled);
		UserInterface.healthOfPlayer = 1;
		WaitUntil(() => UI.LevelFailGM.activeSelf, 4);
		Assert.True(dronebulletmanage.dronebulletkilled);
		Assert.True(UI.healthEmpty.activeSelf);
		Assert.True(UI.blood.activeSelf);
	}

	/// <summary>
	/// Level6a's drones start with attack and movement on; health is untouched at 1.4 s and lower
	/// by 2.4 s.
	/// </summary>
	[Fact]
	public void DronesShootAtThePlayer()
	{
		Host.Start("Level6a");
		Assert.True(Obj("Drone4").GetComponent<DroneAttack>().enabled);
		Assert.True(Obj("Drone4").GetComponent<iMove>().enabled);
		Host.Wait(1.4f);
		Assert.Equal(100, UserInterface.healthOfPlayer);
		Host.Wait(1f);
		Assert.True(UserInterface.healthOfPlayer < 100);
		// Any number of hits must remove a multiple of 3, e.g. two hits leave 94.
		Assert.Equal(0, (100 - UserInterface.healthOfPlayer) % 3);
	}

	/// <summary>
	/// Left alone for up to 25 s, the Level1 soldier comes within 1.4 units of EndPoint and fails
	/// the level with targetEscape and the escape sound, and EndPoint.enemyescape is cleared again.
	/// </summary>
	[Fact]
	public void TargetReachingTheEndPointFailsTheLevel()
	{
		Host.Start("Level1");
		WaitUntil(() => UI.LevelFailGM.activeSelf, 25);
		Assert.True(Vector3.Distance(Obj("Soldier").transform.position, Obj("EndPoint").transform.position) < 1.4f);
		Assert.True(UI.targetEscape.activeSelf);
		Assert.Contains("enemyescapesound", UI.sound.oneShots);
		Assert.False(EndPoint.enemyescape);
	}

	[Fact]
	public void RocketOnTheCarFailsTheLevel()
	{
		Host.Start("Level4");
		// Find skips inactive objects, so the inactive Rocket is taken from Engine.Objects and
		// activated by hand.
		Engine.Objects.First(g => g.name == "Rocket").SetActive(true);
		WaitUntil(() => Obj("Spark"), 6);
		Assert.True(RocketLauncher.attackBool);
		// The spark appears first; the car-attack panel and the fail panel follow only 2 s later.
		Assert.False(UI.attackoncarGO.activeSelf);
		Host.Wait(2f);
		Assert.True(UI.attackoncarGO.activeSelf);
		Assert.True(UI.LevelFailGM.activeSelf);
		Assert.False(Hit_Normal.attackoncar);
		NoErrors();

		// Other car levels' attack objects in the scene do not take this level's hit.
		Host.Start("Level9a");
		foreach (string other in new[] { "Level4Attack", "Level14aAttack" })
		{
			// Each decoy gets an inactive Spark child wired into an AttackOnCar on a parent named
			// after another level, so if a decoy reacted its Spark could be found and the parent
			// name check would fail.
			var spark = new GameObject("Spark");
			spark.transform.parent = new GameObject(other).transform;
			spark.SetActive(false);
			spark.transform.parent.gameObject.AddComponent<AttackOnCar>().spark = spark;
		}
		Engine.Objects.First(g => g.name == "Rocket").SetActive(true);
		WaitUntil(() => Obj("Spark"), 6);
		Assert.Equal("Level9aAttack", Obj("Spark").transform.parent.name);
		NoErrors();
	}

	/// <summary>
	/// A clean Level5 run shows the complete panel by 2.1 s; the same run with civiliandeathBool
	/// set on GameObject0's AttackOnCivilian leaves levelCompBool false and shows the fail panel
	/// instead by 2.3 s.
	/// </summary>
	[Fact]
	public void ACivilianDeathTurnsTheCompletionIntoAFail()
	{
		Host.Start("Level5");
		ShootSoldiers(4);
		Host.Wait(2.1f);
		Assert.True(UI.LevelCompleteGM.activeSelf);

		Host.Start("Level5");
		Obj("GameObject0").GetComponent<AttackOnCivilian>().civiliandeathBool = true;
		ShootSoldiers(4);
		Assert.False(UserInterface.levelCompBool);
		Host.Wait(2.3f);
		Assert.True(UI.LevelFailGM.activeSelf);
		Assert.False(UI.LevelCompleteGM.activeSelf);
	}

	/// <summary>
	/// Several fail reasons are set before LevelFailfun: escape, car attack and drone kill show
	/// their panels, healthEmpty stays hidden even at health 1, pause is hidden and exactly one of
	/// tip1 and tip2 shows.
	/// </summary>
	[Fact]
	public void FailScreenShowsOnceWithItsReasons()
	{
		Host.Start("Level1");
		UserInterface.healthOfPlayer = 1;
		EndPoint.enemyescape = true;
		Hit_Normal.attackoncar = true;
		dronebulletmanage.dronebulletkilled = true;
		Host.Click("UserInterface.LevelFailfun");
		Assert.True(UI.LevelFailGM.activeSelf && UI.targetEscape.activeSelf && UI.attackoncarGO.activeSelf && UI.blood.activeSelf);
		Assert.False(UI.healthEmpty.activeSelf);
		Assert.False(UI.pausebtn.activeSelf);
		Assert.NotEqual(UI.tip1.activeSelf, UI.tip2.activeSelf);
		// The escape and car-attack flags are consumed by the first call.
		Assert.False(EndPoint.enemyescape || Hit_Normal.attackoncar);
		Host.Click("UserInterface.LevelFailfun");
		// The second call adds only its sound, two in all, and no second ad request.
		Assert.Equal(2, UI.sound.oneShots.Count(s => s == "missionfailsound"));
		Assert.Equal(new[] { "Evnonix_Heyzapp" }, AdsManager.Instance.Requests);

		Host.Start("Level2");
		// With enemyDeathConform set, the delayed fail must not open the fail panel.
		Gun.enemyDeathConform = true;
		Host.Click("UserInterface.LevelFailDelayFun");
		Host.Wait(0.5f);
		Assert.False(UI.LevelFailGM.activeSelf);
	}

	/// <summary>
	/// Escape sets timeScale to 0, shows pauseGM and pauses BG; even after 2 s the gun stays
	/// disabled. PauseFun restores timeScale 1 and the music, makes one ad request, and the gun is
	/// enabled within a second.
	/// </summary>
	[Fact]
	public void PauseHoldsTheLevelAndResumes()
	{
		Host.Start("Level1");
		Host.Key("escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(UI.pauseGM.activeSelf);
		Assert.True(Obj("BG").GetComponent<AudioSource>().paused);
		Host.Wait(2f);
		Assert.False(Obj("AssaultRifle04").GetComponent<Gun>().enabled);
		Host.Click("UserInterface.PauseFun");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(UI.pauseGM.activeSelf);
		Assert.True(Obj("BG").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(new[] { "Evnonix_UnityAdmobApplovin" }, AdsManager.Instance.Requests);
		Host.Wait(1f);
		Assert.True(Obj("AssaultRifle04").GetComponent<Gun>().enabled);
	}

	/// <summary>
	/// Escape after LevelFailfun, or after LevelComDelayFun once the gun is up at 1.1 s, must leave
	/// pauseBool false and pauseGM hidden.
	/// </summary>
	[Fact]
	public void PauseIsRefusedAfterAFailOrACompletion()
	{
		Host.Start("Level1");
		Host.Click("UserInterface.LevelFailfun");
		Host.Key("escape");
		Assert.False(UserInterface.pauseBool);
		Host.Start("Level2");
		Host.Wait(1.1f);
		Host.Click("UserInterface.LevelComDelayFun");
		Host.Key("escape");
		Assert.False(UserInterface.pauseBool);
		Assert.False(UI.pauseGM.activeSelf);
	}

	/// <summary>
	/// Restart from pause shows Loading and reloads Level2 with timeScale back to 1, even though it
	/// was pressed while paused.
	/// </summary>
	[Fact]
	public void RestartReloadsTheLevelAndMenuGoesToTheMainMenu()
	{
		Host.Start("Level2");
		Host.Wait(1.1f);
		var before = UI;
		Host.Key("escape");
		Assert.Equal(0f, Time.timeScale);
		Host.Click("UserInterface.restart");
		Assert.True(UI.Loading.activeSelf);
		Host.Wait(0.4f);
		// A destroyed Unity object compares as false, so this shows the old UserInterface was
		// replaced by the reload.
		Assert.False(before);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);

		menu.levelSelection = true;
		Host.Start("Level1");
		// The menu button loads Menu and clears levelSelection, and Environment must not be found
		// there.
		Host.Click("UserInterface.menubtnclick");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(menu.levelSelection);
		Assert.Null(Obj("Environment"));
		NoErrors();
	}

	/// <summary>
	/// Every next button is clicked from a fresh Level2, so the loaded scene depends only on the
	/// button, e.g. nextbtnclick5 loads Level6a.
	/// </summary>
	[Fact]
	public void NextButtonsLoadTheFollowingScene()
	{
		var next = new Dictionary<string, string> {
			["nextbtnclick"] = "Level2", ["nextbtnclick2"] = "Level3", ["nextbtnclick3"] = "Level4", ["nextbtnclick4"] = "Level5",
			["nextbtnclick5"] = "Level6a", ["nextbtnclick6"] = "Level7a", ["nextbtnclick7"] = "Level8a", ["nextbtnclick8"] = "Level9a",
			["nextbtnclick9"] = "Level10a", ["nextbtnclick10"] = "Level11a", ["nextbtnclick11"] = "Level12a", ["nextbtnclick12"] = "Level13a",
			["nextbtnclick13"] = "Level14a", ["nextbtnclick14"] = "Level15a" };
		foreach (var (button, scene) in next)
		{
			Host.Start("Level2");
			Host.Click("UserInterface." + button);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		NoErrors();
	}

	/// <summary>
	/// With gunnumber 2 the dial drives AssaultRifle06's Gun. The touch (1000, 550, 5, -5) steps
	/// zoom to 1, turns Zooming on, draws only the x2 image and sets pivotAngle 3; touches (500,
	/// 550, 5, -5) and (1000, 550, 5, 5) leave the level at 1, and (1000, 550, -5, 5) ends zooming
	/// with nothing drawn.
	/// </summary>
	[Fact]
	public void ScopeDialStepsTheChosenRiflesZoom()
	{
		GunHanddle.gunnumber = 2;
		Host.Start("Level1");
		var dial = Script<zoomcontroller>();
		Assert.Same(Obj("AssaultRifle06").GetComponent<Gun>(), dial.zoom);
		Host.Touch(1000, 550, 5, -5);
		Assert.Equal(1, dial.zoom.zoomLevel);
		Assert.True(Gun.Zooming);
		Assert.Same(dial.x2, GUI.Drawn.Single().image);
		Assert.Equal(3f, GUIUtility.pivotAngle);
		Host.Touch(500, 550, 5, -5);
		Host.Touch(1000, 550, 5, 5);
		Assert.Equal(1, dial.zoom.zoomLevel);
		Host.Touch(1000, 550, -5, 5);
		Assert.False(Gun.Zooming);
		Assert.Empty(GUI.Drawn);
	}

	/// <summary>
	/// Calls the NewActionCamera callbacks directly in order: Shoot sets the followed object,
	/// FirstDetected starts following at timeScale 0.03, TargetHited stops following and switches
	/// to the target at 0.01, and a later TargetDetected keeps 0.01.
	/// </summary>
	[Fact]
	public void ActionCameraFollowsTheBulletAndSlowsTime()
	{
		Host.Start("Level1");
		var preset = Script<NewActionCamera>();
		var cam = preset.ActionCam;
		var shot = Obj("Point");
		var bullet = shot.AddComponent<AS_Bullet>();
		var target = Obj("Soldier").GetComponent<Hit_Body>();
		preset.Shoot(shot);
		Assert.Same(shot, cam.ObjectFollowing);
		preset.FirstDetected(bullet, target, Vector3.zero);
		Assert.True(cam.Follow && cam.InAction);
		Assert.Equal(0.03f, Time.timeScale);
		preset.TargetHited(bullet, target, Vector3.zero);
		Assert.False(cam.Follow);
		Assert.Same(target.gameObject, cam.ObjectFollowing);
		Assert.Equal(0.01f, Time.timeScale);
		preset.TargetDetected(bullet, target, Vector3.zero);
		Assert.Equal(0.01f, Time.timeScale);
		// Time is back to normal within 5.3 s, and restart leaves the camera following nothing.
		Host.Wait(5.3f);
		Assert.Equal(1f, Time.timeScale);
		Host.Click("UserInterface.restart");
		Assert.Null(cam.ObjectFollowing);
	}

	/// <summary>
	/// Spawns the player bullet at the player aimed at the soldier and records timeScale over 480
	/// steps; the FPS camera must be off by step 2 and on again at the end, with fixedDeltaTime
	/// 0.02.
	/// </summary>
	[Fact]
	public void BulletCameraSlowsTimeUntilTheBulletNearsItsEnemy()
	{
		Host.Start("Level2");
		var soldier = Obj("Soldier");
		var player = Obj("Player").transform.position;
		var shot = (GameObject)UnityEngine.Object.Instantiate(Scenes.PlayerBullet, player, Quaternion.LookRotation(soldier.transform.position - player));
		shot.GetComponentInChildren<myActionCam>().enemy = soldier;
		var fps = UI.FPSCAmera.GetComponent<Camera>();
		var scales = new List<float>();
		for (int n = 0; n < 8 * 60; n++)
		{
			Host.Wait(Host.Step);
			// Only changes are appended, so a scale held for many frames appears once and the list
			// reads as the order of phases.
			if (scales.Count == 0 || scales.Last() != Time.timeScale) scales.Add(Time.timeScale);
			if (n == 2) Assert.False(fps.enabled);
		}
		// The exact phase order 0.01, 0.1, 0.07 and then 1 must occur with no other values in
		// between.
		Assert.Equal(new[] { 0.01f, 0.1f, 0.07f, 1f }, scales);
		Assert.True(fps.enabled);
		Assert.Equal(0.02f, Time.fixedDeltaTime);
		NoErrors();
	}
}
