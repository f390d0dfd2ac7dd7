// The example host's scene builders. The engine's scenes are not part of this project, so each
// builder makes, in code, the objects, names, tags, components, clips, paths and inspector
// references that the game's scripts look up in that scene. Art is blank; texts are placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register gives the engine one builder per scene name. Each builder clears Panels, wires its
/// objects and references by hand, and then calls Fill last. Fill therefore only supplies the
/// fields that are still empty. Menu builds leave PlayerBullet as the last level build set it.
/// </summary>
public static class Scenes
{
	/// <summary>The scenes in build order: the menu is index 0, the levels 1 to 15.</summary>
	public static readonly string[] Names = { "Menu", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6a", "Level7a", "Level8a", "Level9a", "Level10a", "Level11a", "Level12a", "Level13a", "Level14a", "Level15a" };

	/// <summary>Soldiers per level: enough head shots to reach the level's score threshold.</summary>
	static readonly int[] Soldiers = { 0, 1, 4, 2, 4, 4, 4, 5, 2, 8, 8, 6, 9, 2, 11, 11 };

	/// <summary>The name of a level's k-th soldier: Soldier, Soldier1, Soldier2 ...</summary>
	public static string SoldierName(int k) => k == 0 ? "Soldier" : "Soldier" + k;

	/// <summary>Panels the scene starts with hidden; a briefing stays hidden until its mission is chosen.</summary>
	static readonly HashSet<string> Hidden = new HashSet<string>(new[] {
		"LevelFailGM", "LevelCompleteGM", "pauseGM", "healthEmpty", "tip1", "tip2", "blood", "isoldier",
		"quitGO", "settingGO", "playbtn1", "comingsoon", "purchased", "inAppGO", "yellowLight" }
		.Concat(Enumerable.Range(1, 15).Select(k => "Mission" + k + "DetailGM")));

	/// <summary>The player's bullet with its action camera, as the weapon kit fires it (a prefab of the loaded level).</summary>
	public static GameObject PlayerBullet;

	/// <summary>The objects the generic inspector step made for GameObject fields: the scene's panels and buttons.</summary>
	public static readonly List<GameObject> Panels = new List<GameObject>();

	/// <summary>
	/// Host.Start calls Register on every run, so this flag makes the engine receive each scene
	/// only on the first call in the process.
	/// </summary>
	static bool registered;

	public static void Register()
	{
		if (registered) return;
		registered = true;
		Engine.AddScene("Menu", Menu);
		// The builder looks up its index only when it runs, so "Level6a" builds Level(6). Each
		// foreach pass captures its own name.
		foreach (string name in Names.Skip(1)) Engine.AddScene(name, () => Level(Array.IndexOf(Names, name)));
	}

	/// <summary>
	/// The coordinates are applied as localPosition after parenting, so a child's x, y, z are
	/// relative to its parent. The object is activated or deactivated last, after its tag is set.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null, string tag = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent) g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		if (tag != null) g.tag = tag;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// The set callback runs on the new component before it is returned. This is how fields such as
	/// enabled are switched off in the same call.
	/// </summary>
	static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
	{
		var c = g.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	/// <summary>
	/// This looks up public fields only. A name the target's type does not have is skipped without
	/// error, so one call sequence serves every StartManager class.
	/// </summary>
	static void Set(object target, string field, object value) => target.GetType().GetField(field)?.SetValue(target, value);

	/// <summary>
	/// Each point becomes its own object, named after the path plus its position in the list. For
	/// example, Path("BossRoute", (10, 0, 50)) makes BossRoutePoint0 at (10, 0, 50).
	/// </summary>
	static PathManager Path(string name, params Vector3[] points)
	{
		var path = Add<PathManager>(Obj(name));
		path.waypoints = points.Select((p, i) => Obj(name + "Point" + i, p.x, p.y, p.z).transform).ToArray();
		return path;
	}

	/// <summary>
	/// The blank clips exist so that Animation lookups and Play calls by these names find a state;
	/// Play returns false for a name never added.
	/// </summary>
	static Animation Clips(GameObject g, params string[] names)
	{
		var a = Add<Animation>(g);
		foreach (string n in names) a.AddClip(new AnimationClip { name = n }, n);
		return a;
	}

	static GameObject Camera(string name, Transform parent = null)
	{
		var g = Obj(name, parent: parent);
		Add<Camera>(g);
		Add<AudioListener>(g);
		Add<AudioSource>(g);
		return g;
	}

	static void Menu()
	{
		Panels.Clear();
		var m = Add<menu>(Obj("MenuController"));
		m.letterPause = 0.05f;
		Add<AudioSource>(Obj("BG"));
		Add<AudioSource>(Obj("BG3"));
		m.cam = Camera("cam");
		m.cam2 = Camera("cam2");
		m.cam3 = Camera("cam3");
		var home = new Vector3(0, 20, -30);
		m.firstCamera = Camera("Firstcamera");
		m.firstCamera.transform.position = home;
		Add<iMove>(m.firstCamera, i => i.speed = 20);
		Add<SmoothCameraFollow>(m.firstCamera);
		// Only L1 starts interactable. The lambda reads k while Add runs, before the loop moves
		// on. Button 11 is stored in the field L11a.
		for (int k = 1; k <= 15; k++)
		{
			var button = Obj("L" + k);
			Add<Image>(button);
			Add<Button>(button, b => b.interactable = k == 1);
			Set(m, k == 11 ? "L11a" : "L" + k, button);
		}
		// Each mission's camera path ends at a LoadLevel object in front of its target soldier.
		for (int k = 1; k <= 5; k++)
		{
			// The path ends are 20 units apart. k = 1 gives (-40, 3, 35) and k = 5 gives (40, 3,
			// 35), each 5 units short of its SoldierTarget at z = 40.
			var end = new Vector3(k * 20 - 60, 3, 35);
			Obj("SoldierTarget" + k, end.x, 0, 40);
			Add<LoadLevel>(Obj("LoadLevel" + k, end.x, end.y, end.z), l => l.obj1 = m);
			Set(m, "Target" + k + "Path", Path("Target" + k + "Path", new Vector3(end.x / 2, 12, 0), end));
		}
		m.Target6Path = Path("Target6Path", home);
		// This must follow the loop, because it reads Target1Path's last waypoint (the end at -40,
		// 3, 35) and runs from there back to home.
		m.Target1PathBack = Path("Target1PathBack", m.Target1Path.waypoints[1].position, home);
		Obj("FrontTyre", 0, 0, 5, tag: "Tyre");
		Obj("BackTyre", 0, 0, -5, tag: "Tyre");
		Add<MenuTyre>(Obj("MenuCar"));
		Add<NewBehaviourScript>(Obj("GunTurntable"));
		m.notenoughmoney = Add<Text>(Obj("notenoughmoney"), t => t.text = "notenoughmoney (placeholder text)");
		Fill();
	}

	static void Level(int index)
	{
		Panels.Clear();
		// This maps the level index onto five repeating families: 1 and 6 give 1, 10 gives 5, and
		// 13 gives 3.
		int family = (index - 1) % 5 + 1;
		var ui = Add<UserInterface>(Obj("User Interface"));
		Add<AudioSource>(ui.gameObject);
		Add<AudioSource>(Obj("BG"));
		Add<AudioSource>(Obj("soundController"));

		var player = Obj("Player", 0, 1, 0, tag: "Player");
		Add<SphereCollider>(player, c => c.radius = 1.5f);
		ui.Player = player;
		ui.FPSCAmera = Camera("FPSCamera", player.transform);
		// The list order matters, because rifles[k] is stored in gun(k+1) below, so AssaultRifle01
		// becomes gun1 and AssaultRifle10 becomes gun6.
		var rifles = new[] { "01", "04", "06", "08", "09", "10" }.Select(n => Add<Gun>(Obj("AssaultRifle" + n, parent: player.transform), g => g.enabled = false).gameObject).ToList();
		Obj("Point", 0, 1, 0);
		Add<zoomcontroller>(Obj("ScopeDial"));
		Add<DisableBlood>(Add<Image>(Obj("BloodOverlay")).gameObject);

		var actionCamera = Obj("AS_ActionCamera");
		Add<Camera>(actionCamera, c => c.enabled = false);
		Add<NewActionCamera>(actionCamera, p => p.ActionCam = Add<AS_ActionCamera>(actionCamera));

		var bullet = Obj("EnemyBullet");
		Add<Rigidbody>(bullet);
		Add<SphereCollider>(bullet, c => c.radius = 0.2f);
		Add<rotatebullet>(bullet);
		Add<dronebulletmanage>(bullet, d => d.sparkbullet = Engine.Prefab(Obj("BulletSpark")));
		Engine.Prefab(bullet);

		var playerBullet = Obj("PlayerBullet", tag: "Bullet");
		Add<AS_Bullet>(playerBullet, b => b.enabled = false);
		var bulletCamera = Camera("BulletCamera", playerBullet.transform);
		bulletCamera.tag = "myActionCam";
		Add<smoothlookAtCS>(bulletCamera);
		Clips(bulletCamera, "actionCamAnim");
		Add<myActionCam>(bulletCamera);
		PlayerBullet = Engine.Prefab(playerBullet);

		// Soldiers stand 4 units apart on z = 15 from x = -8. Level3 has 2: Soldier at -8 and
		// Soldier1 at -4. Every level index has at least one soldier, which soldiers[0] below
		// needs.
		var soldiers = Enumerable.Range(0, Soldiers[index]).Select(k => Enemy(SoldierName(k), k * 4 - 8, 15, bullet, "Soldier", "Bip001")).ToList();
		var male = Civilian("MaleCivilian", "maleCrouch", -6);
		var female = Civilian("FemaleCivilian", "crouch", 6);
		var manager = Obj("StartManager");
		// Index 6 is the only family-1 level with its own manager class; Level11a uses
		// StartManagerLevelone.
		var start = family == 1 ? (index == 6 ? Add<StartManagerLevelSix>(manager) : Add<StartManagerLevelone>(manager))
			: family == 2 ? Add<StartManagerLeveltwo>(manager)
			: family == 3 ? Add<StartManagerLevelthree>(manager)
			: family == 4 ? Add<StartMangarLevelFour>(manager)
			: (MonoBehaviour)Add<startmangaerlevelfive>(manager);
		Set(start, "player", player);
		for (int k = 0; k < 6; k++) Set(start, "gun" + (k + 1), rifles[k]);
		Set(start, "letterPause", 0.05f);
		Set(start, "C2", male);
		Set(start, "FM3", female);
		Set(start, "Solidier1", soldiers[0]);

		if (family == 1)
		{
			// The target walks to the end of its escape route.
			soldiers[0].GetComponent<iMove>().pathContainer = Path("EscapeRoute", new Vector3(-8, 0, 45));
			Set(start, "endpoint", Add<EndPoint>(Obj("EndPoint", -8, 0, 45)).gameObject);
		}
		if (index == 1)
		{
			var environment = Obj("Environment");
			Add<dont>(environment);
			Add<eng>(environment);
		}
		if (index == 6)
			foreach (var (name, k) in new[] { "Drone", "Drone1", "Drone2", "Drone4", "Drone5" }.Select((n, k) => (n, k)))
			{
				// The five drones hang at height 8, spread from x = -10 to 10 in steps of 5, and
				// all fire the enemy bullet prefab.
				var drone = Obj(name, k * 5 - 10, 8, 15);
				Add<iMove>(drone, m => m.enabled = false);
				Add<DroneAttack>(drone, d => { d.enabled = false; d.Bullets = bullet; d.fireposition = drone.transform; });
			}
		if (family == 3)
		{
			// The boss walks to the helicopter; Mission3Fail stands at the end of his route.
			var boss = Enemy("Boss", 10, 20, bullet, "Boss", "Bip01");
			boss.GetComponent<iMove>().pathContainer = Path("BossRoute", new Vector3(10, 0, 50));
			Add<Mission3Fail>(Obj("HeliPad", 10, 0, 50));
			var guard = Obj("BossGuard", 12, 0, 20, tag: "sol");
			Add<iMove>(guard, m => m.enabled = false);
			Clips(guard, "Idle1");
			Set(start, "boss", boss);
			Set(start, "bossgaurd", guard);
			ui.heliGO = Obj("Helicopter", 10, 0, 52);
			Add<HeliFan>(Obj("TailRotor", 0, 1, -3, ui.heliGO.transform));
			Add<FanRotate>(Obj("Rotor", 0, 2, 0, ui.heliGO.transform));
			ui.helisoundGO = Obj("HeliSound", parent: ui.heliGO.transform);
			Add<AudioSource>(ui.helisoundGO);
			Add<helisound>(ui.helisoundGO);
			var door = Obj("HeliDoor", 10, 0, 60);
			Add<SphereCollider>(door);
			Add<Rigidbody>(door);
			Add<enter>(door, e => e.boss = boss);
			Add<TyperEffectLevel3>(Obj("Subtitle"), t => t.letterPause = 0.05f);
		}
		if (family == 4)
		{
			var car = Obj("Hummer", 0, 0, 30);
			Add<Hit_Normal>(car);
			Obj("hummerchild", parent: car.transform);
			// The engine part is a trigger child tagged Eng with radius 1, so the car's hit parts
			// can be found by tag.
			Add<SphereCollider>(Obj("Engine", 0, 0, 0, car.transform, "Eng"), c => { c.isTrigger = true; c.radius = 1; });
			Obj("RightTyre", 1, 0, 1, car.transform, "RightTyre");
			Obj("LeftTyre", -1, 0, 1, car.transform, "LeftTyre");
			Add<tyrerotation>(car);
			// The attack object is named after the scene, for example Level4Attack or
			// Level9aAttack.
			var attack = Obj(Names[index] + "Attack", 0, 0, 30);
			Add<AttackOnCar>(attack, a => a.spark = Obj("Spark", parent: attack.transform, active: false));
			// The rocket waits, switched off, until the scene launches it.
			var rocket = Obj("Rocket", 0, 0, 5, active: false);
			Add<Rigidbody>(rocket);
			Add<SphereCollider>(rocket, c => c.radius = 0.3f);
			Add<AudioSource>(rocket, a => a.enabled = false);
			Add<Camera>(Obj("RocketCamera", 0, 0.5f, -1, rocket.transform), c => c.enabled = false);
			var smokeTrail = Obj("vam", 0, 0, -0.5f, rocket.transform);
			Add<RocketLauncher>(rocket, r => r.vam = smokeTrail);
		}
		if (family == 5) Add<AttackOnCivilian>(Obj("GameObject0"));

		Add<LightManager>(Obj("StreetLight", 5, 4, 10));
		var corpse = Obj("Corpse", -12, 0, 25);
		Clips(corpse, "Die");
		Add<deathspeed>(corpse, d => d.death = new AnimationClip { name = "Die" });
		var smoke = Obj("Smoke", 4, 0, 30);
		Add<ParticleEmitter>(smoke);
		Add<destroyme>(smoke);
		var shadow = Obj("Shadow", 0, 0, 15);
		Add<Projector>(Obj("ShadowProjector", parent: shadow.transform), p => p.enabled = false);
		Add<activateMe>(shadow);
		Add<nullparent>(Obj("Casing", 0.2f, 0, 0.5f, player.transform));
		Add<testing>(Obj("Testing"));
		Fill();
	}

	/// <summary>
	/// The enemy's movement and attack start switched off. The bone child is named Bip001 for
	/// soldiers and Bip01 for the boss.
	/// </summary>
	static GameObject Enemy(string name, float x, float z, GameObject bullet, string tag, string bone)
	{
		var e = Obj(name, x, 0, z, tag: tag);
		Add<SphereCollider>(e);
		Clips(e, "Die", "Die0", "Idle1", "Idle2", "ShotPistol", "maleDeath01");
		Add<AudioSource>(e);
		Add<iMove>(e, m => { m.enabled = false; m.speed = 1.5f; });
		Add<iTween>(e);
		Add<Hit_Body>(e);
		var muzzle = Obj("MuzzleFlash", 0, 1.5f, 1, e.transform);
		Add<EnemyAttack>(e, a => { a.enabled = false; a.Bullets = bullet; a.fireposition = muzzle.transform; a.MFlash = muzzle; });
		Obj(bone, 0, 1, 0, e.transform);
		return e;
	}

	/// <summary>
	/// The civilian's hit collider and Hit_Body sit on a child tagged Civilian, while the parent
	/// carries the given name and tag.
	/// </summary>
	static GameObject Civilian(string tag, string clip, float x)
	{
		var c = Obj(tag, x, 0, 20, tag: tag);
		Add<iMove>(c, m => m.enabled = false);
		Clips(c, clip, "Die");
		var body = Obj("CivilianBody", 0, 1, 0, c.transform, "Civilian");
		Add<SphereCollider>(body);
		Add<Hit_Body>(body);
		return c;
	}

	/// <summary>
	/// The inspector step: fills each script field the scene left empty, as the scene would. A
	/// GameObject, Transform, Text or Image field gets a plain object named after the field; a
	/// clip or texture a blank asset; a string a placeholder; a script field the one such script
	/// in the scene.
	/// </summary>
	static void Fill()
	{
		// Scripts are gathered from a copy of Engine.Objects taken before any filling, so objects
		// Fill creates are not filled in turn.
		var game = typeof(menu).Assembly;
		var scripts = Engine.Objects.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
		// Only fields declared in the game's own assembly and still null are touched. Hand-wired
		// values are kept, and value-type fields are never null, so they are skipped.
		foreach (var script in scripts.Where(s => s.GetType().Assembly == game))
			foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType.Assembly == game && f.GetValue(script) == null))
			{
				var type = f.FieldType;
				// A script-typed field is filled only when exactly one matching script exists in
				// the scene. With zero or several, value stays null and the field is left empty.
				var only = scripts.Where(type.IsInstanceOfType).ToList();
				object value =
					type == typeof(GameObject) ? Panel(f.Name, script is menu || script is UserInterface || script.name == "StartManager")
					: type == typeof(Transform) ? Obj(f.Name).transform
					: type == typeof(Text) ? Add<Text>(Obj(f.Name))
					: type == typeof(Image) ? Add<Image>(Obj(f.Name))
					: type == typeof(AudioClip) ? new AudioClip { name = f.Name }
					: type == typeof(Texture2D) ? new Texture2D { name = f.Name }
					: type == typeof(string) ? f.Name + " (placeholder text)"
					: only.Count == 1 ? only[0] : null;
				if (value != null) f.SetValue(script, value);
			}
	}

	static GameObject Panel(string name, bool listed)
	{
		// Names in Hidden, including Mission1DetailGM to Mission15DetailGM, start inactive; every
		// other panel starts shown.
		var g = Obj(name, active: !Hidden.Contains(name));
		if (listed) Panels.Add(g);
		return g;
	}
}
