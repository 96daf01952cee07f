// The scenes of the game's build list, made in code as a designer makes them in the editor: each
// object with its scripts, and each inspector field that the scripts read set to a blank stand-in
// texture, sound, style or prefab. Prefabs are inactive objects that Instantiate copies.
// The player tank starts at the origin facing +Z (forward); targets stand in front of it.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.Scenes[0] = MainMenu;
		Engine.Scenes[1] = MissionOne;
		Engine.Scenes[2] = MissionTwo;
		Engine.Scenes[3] = MissionThree;
	}

	/// <summary>Opens a scene by build index, or one of the splash scenes by name (splash, loader).</summary>
	public static void Open(string scene)
	{
		if (scene == "splash") Engine.Open(Splash);
		else if (scene == "loader") Engine.Open(Loader);
		else Engine.Open(int.Parse(scene));
	}

	public static void Splash() => new GameObject("Splash").AddComponent<splash>().splashTexture = Texture("splash");

	public static void Loader() => new GameObject("Loader").AddComponent<SplashLevelLoader>().splash = Texture("splash");

	public static void MainMenu()
	{
		var music = new GameObject("Music").AddComponent<AudioSource>();
		music.clip = Clip("menu music", 120);
		var musicOff = new GameObject("Music Off");
		var menu = new GameObject("Main Menu");
		var ui = menu.AddComponent<MainMenuUI>();
		ui.mySkin = Skin(1, (0, "menu button"));
		ui.helpBtn = Texture("help button");
		ui.musicOnText = Texture("music on");
		ui.musicOffText = Texture("music off");
		ui.soundFxOnText = Texture("sound on");
		ui.soundFxOffText = Texture("sound off");
		ui.leve1s = new[] { Texture("level 1"), Texture("level 2") };
		ui.musicOff = musicOff;
		menu.AddComponent<BackgroundSound>().musicOff = musicOff;
		// The music plays on awake.
		music.Play();
	}

	public static void MissionOne()
	{
		var shell = Mission();
		var controller = new GameObject("Game Controller").AddComponent<GameControllerScript>();
		Controller(controller);
		var rain = new GameObject("Rain");
		rain.AddComponent<AudioSource>().clip = Clip("rain", 30);
		rain.AddComponent<RainAmbience>().RainVoice = rain.audio.clip;

		// Targets that a shell scores, in reach in front of the player.
		MachineGun("Machine Gun", "MachineGun", new Vector3(15, 0, 15));
		Target("Cannon", "CannonNormal1", new Vector3(-5, 0, 25), 1.5f);
		Target("Oil Tanker", "OilTanker3", new Vector3(10, 0, 30), 2);
		shell.rocketLanucherNormal = Target("Rocket Launcher", "RocketLanucher", new Vector3(-20, 0, 20), 2).gameObject;
		Target("Head Office", "HeadOffice", new Vector3(25, 0, 40), 3);
		Target("Factory", "Factory", new Vector3(0, 0, 40), 3);

		// Enemy tanks that come one after another: the next appears when one is destroyed.
		var sequencer = new GameObject("Tank Sequencer").AddComponent<TankSequencer>();
		var places = new[] { new Vector3(-15, 0, 35), new Vector3(15, 0, 45), new Vector3(-25, 0, 40), new Vector3(30, 0, 30), new Vector3(0, 0, 50) };
		sequencer.tankArray = new GameObject[places.Length];
		sequencer.tankActive = new[] { false, true, true, true, true };
		for (int i = 0; i < places.Length; i++)
		{
			var group = new GameObject("Tank Group " + (i + 1));
			EnemyTank("Enemy Tank " + (i + 1), "Enemy" + (i + 1), places[i], group.transform, i == places.Length - 1 ? typeof(EnemyScript2) : typeof(EnemyScript));
			group.SetActive(i == 0);
			sequencer.tankArray[i] = group;
		}

		StaticEnemy(new Vector3(-10, 0, 10));
		Drone();

		// Pickups behind the player, and a fence: reversing drives into them in turn.
		Target("Oil Drum", "OilDrum", new Vector3(0, 0, -6), 1).isTrigger = true;
		Target("Ammo Box", "AmmoPickup", new Vector3(0, 0, -10), 1).isTrigger = true;
		Target("Power", "PowerPickup", new Vector3(0, 0, -14), 1).isTrigger = true;
		Target("Fence", "Fench", new Vector3(0, 0, -18), 1).isTrigger = true;
	}

	public static void MissionTwo()
	{
		Mission();
		Controller(new GameObject("Game Controller").AddComponent<GameControllerScript>());
		// Machine guns in a fan ahead, 30 away; tanks 45 away to the sides, so no target stands behind another.
		string[] guns = { "MachineGun", "MachineGun2", "MachineGun3", "MachineGun4", "MachineGun5", "MachineGun6" };
		for (int i = 0; i < guns.Length; i++)
			MachineGun("Machine Gun " + (i + 1), guns[i], Quaternion.Euler(0, -50 + 20 * i, 0) * new Vector3(0, 0, 30));
		float[] tankAngles = { -80, -65, 65, 80 };
		for (int i = 0; i < tankAngles.Length; i++)
			EnemyTank("Enemy Tank " + (i + 1), "Enemy" + (i + 1), Quaternion.Euler(0, tankAngles[i], 0) * new Vector3(0, 0, 45), null, typeof(EnemyScript));
	}

	public static void MissionThree()
	{
		Mission();
		var controller = new GameObject("Game Controller").AddComponent<GameControllerScript1>();
		controller.guiSkin = Skin(24, (11, "pause"), (15, "resume"), (16, "restart"), (17, "main menu"), (18, "panel"), (23, "next mission"));
		controller.popupTex = Texture("popup");
		EnemyTank("Enemy Tank", "Enemy1", new Vector3(0, 0, 30), null, typeof(EnemyScript1));
	}

	static void Controller(GameControllerScript controller)
	{
		controller.guiSkin = Skin(25, (12, "pause"), (16, "resume"), (17, "restart"), (18, "main menu"), (19, "panel"), (24, "next mission"));
		controller.popupTex = Texture("popup");
	}

	/// <summary>What every mission holds: ground, player tank, camera, bars. Returns the player's shell.</summary>
	static CannonBulletCollision Mission()
	{
		var ground = Place("Ground", new Vector3(0, -1001, 0));
		ground.tag = "Terrain";
		Solid<Collider>(ground, 1000);

		var tank = Place("Player Tank", Vector3.zero, Place("Player", Vector3.zero).transform);
		tank.tag = "Player";
		tank.AddComponent<Rigidbody>();
		Solid<Collider>(tank, 1.5f);
		tank.AddComponent<AudioSource>();
		var drive = tank.AddComponent<FirstPersonControl>();
		drive.moveJoystick = Joystick("Move Joystick", 40);
		tank.AddComponent<PlayerPickUp>();
		var gun = tank.AddComponent<GunScript>();
		gun.bullet = Prefab("Bullet").AddComponent<Rigidbody>();
		gun.gunPosition = Place("GunPosition", new Vector3(0.5f, 1, 2), tank.transform).transform;
		Place("GunPaticlePosition", new Vector3(0.5f, 1, 2.2f), tank.transform);
		gun.bulletSound = Clip("machine gun");
		gun.machineGunParticle = Prefab("Gun Flash").transform;
		gun.guiSkin = Skin(1, (0, "machine gun button"));
		var camera = Place("Main Camera", new Vector3(0, 4, -8), tank.transform);
		camera.tag = "MainCamera";
		camera.transform.rotation = Quaternion.Euler(15, 0, 0);
		camera.AddComponent<Camera>();

		// The turret model stands Z up with its barrel along -X, so turning it about Z aims it.
		var turret = Place("Turret", new Vector3(0, 1, 0), tank.transform);
		turret.transform.rotation = Quaternion.Euler(-90, 0, 90);
		turret.AddComponent<AudioSource>();
		var turretMove = turret.AddComponent<TurretMove>();
		turretMove.playerTurret = turret;
		turretMove.rotateJoystick = Joystick("Rotate Joystick", 260);
		var shell = Shell();
		var flash = Prefab("Muzzle Flash").transform;
		var rocket = turret.AddComponent<TurretScript>();
		rocket.bullet = shell.rigidbody;
		rocket.bulletSound = Clip("cannon");
		rocket.cannonBulletRotation = Quaternion.identity;
		rocket.tankCannonParticle = flash;
		rocket.rocketFont = new GUIStyle { name = "rocket" };
		var muzzle = Place("TurrePosition", new Vector3(0, 1, 2.5f), turret.transform);
		muzzle.transform.rotation = Quaternion.identity;
		muzzle.AddComponent<AudioSource>();
		var cannon = muzzle.AddComponent<TurretPosition>();
		cannon.Shot = rocket.bulletSound;
		cannon.bullet = shell.transform;
		cannon.tankCannonParticle = flash;
		cannon.guiSkin = Skin(2, (1, "rocket count"));
		Place("TurretParticlePos", new Vector3(0, 1, 2.7f), turret.transform);

		var health = new GameObject("Health Bar").AddComponent<HealthBarScript>();
		health.clockBG = Texture("health frame", 400, 50);
		health.clockFG = Texture("health", 400, 50);
		var fuel = new GameObject("Fuel Bar").AddComponent<FuelBarScript>();
		fuel.clockBG = Texture("fuel frame", 400, 50);
		fuel.clockFG = Texture("fuel", 400, 50);
		fuel.scriptObject = drive;
		return shell;
	}

	/// <summary>The player's shell: it flies on along its forward axis and scores what it hits.</summary>
	static CannonBulletCollision Shell()
	{
		var shell = Prefab("Shell");
		shell.AddComponent<Rigidbody>();
		Solid<Collider>(shell, 0.25f);
		var flight = shell.AddComponent<CannonBullet>();
		flight.bulletspeed = 500;
		flight.bullet = shell.transform;
		var hit = shell.AddComponent<CannonBulletCollision>();
		hit.explosionSound = Clip("explosion");
		hit.dieEffectsPrefab = Prefab("Explosion").transform;
		hit.smallExplosion = Prefab("Small Explosion").transform;
		hit.fireEffect = Prefab("Fire").transform;
		hit.oilTankerDestroyed = Prefab("Wreck");
		hit.cannonlDestroy = Prefab("Cannon Wreck");
		hit.rocketLanucherDestroy = Prefab("Rocket Launcher Wreck");
		hit.destroyMachine = Prefab("Machine Gun Wreck");
		hit.DestroyHeadOffice = Prefab("Head Office Wreck");
		return hit;
	}

	/// <summary>An enemy tank facing the player, run by EnemyScript, EnemyScript1 or EnemyScript2.</summary>
	static void EnemyTank(string name, string tag, Vector3 position, Transform parent, System.Type script)
	{
		var tank = Place(name, position, parent);
		tank.tag = tag;
		tank.transform.rotation = Quaternion.LookRotation(-position);
		Solid<MeshCollider>(tank, 1.5f);
		var agent = tank.AddComponent<NavMeshAgent>();
		var sound = Clip("tank shot");
		tank.AddComponent<AudioSource>().clip = sound;
		var turret = Place(name + " Turret", position + tank.transform.forward * 2.5f + Vector3.up, tank.transform).transform;
		var shell = Prefab("Enemy Shell");
		var body = shell.AddComponent<Rigidbody>();
		Solid<Collider>(shell, 0.25f);
		var hit = shell.AddComponent<EnemyBulletCollision>();
		hit.explosionSound = hit.audio.clip = Clip("player explosion");
		hit.dieEffectsPrefab = Prefab("Explosion").transform;
		hit.smallExplosion = Prefab("Small Explosion").transform;
		// The enemy scripts share their inspector fields; EnemyScript1 turns with TargetEnemyTank1.
		dynamic enemy = tank.AddComponent(script);
		enemy.navObj = agent;
		enemy.bullet = body;
		enemy.enemyTurretPosition = turret;
		enemy.bulletSound = sound;
		dynamic turning = tank.AddComponent(script == typeof(EnemyScript1) ? typeof(TargetEnemyTank1) : typeof(TargetEnemyTank));
		turning.speed = 2;
	}

	/// <summary>A machine gun with its back to the player, as it fires backwards.</summary>
	static void MachineGun(string name, string tag, Vector3 position)
	{
		var gun = Target(name, tag, position, 1).gameObject;
		gun.transform.rotation = Quaternion.LookRotation(position);
		gun.AddComponent<AudioSource>();
		var bullet = Prefab("Gun Bullet");
		bullet.AddComponent<Rigidbody>();
		Solid<Collider>(bullet, 0.1f);
		var hit = bullet.AddComponent<MachineGunBulletCollision>();
		hit.dieEffectsPrefab = Prefab("Explosion").transform;
		hit.sparkEffect = Prefab("Spark").transform;
		var script = gun.AddComponent<MachineGunScript>();
		script.bullet = bullet;
		script.machineGunSound = Clip("enemy machine gun");
		script.speed = 2;
		script.bulletSpeed = 60;
		script.bulletPosition = script.bulletRotation = Place(name + " Muzzle", position - gun.transform.forward * 1.5f + Vector3.up, gun.transform).transform;
	}

	static void StaticEnemy(Vector3 position)
	{
		var enemy = Place("Static Enemy", position);
		enemy.AddComponent<Rigidbody>();
		Solid<Collider>(enemy, 1);
		enemy.AddComponent<AudioSource>();
		var model = Place("Enemy Model", position, enemy.transform);
		model.AddComponent<Animation>();
		var ai = enemy.AddComponent<StaticEnemyAI>();
		ai.model = model.transform;
		ai.idleAnim = new AnimationClip { name = "idle" };
		ai.attackAnim = new AnimationClip { name = "attack" };
		ai.runAnim = new AnimationClip { name = "run" };
		ai.zombieAttack1 = Clip("attack cry 1");
		ai.zombieAttack2 = Clip("attack cry 2");
		ai.flame = Prefab("Flame");
		ai.flamePos = Place("Flame Position", position + Vector3.up, enemy.transform).transform;
		ai.parachute = Place("Parachute", position + Vector3.up * 3, enemy.transform);
	}

	/// <summary>The drone: its button on DroneMoveing, and Drone on the drone camera, inactive until called.</summary>
	static void Drone()
	{
		var camera = Place("Drone Camera", new Vector3(0, 40, -10));
		camera.transform.rotation = Quaternion.Euler(60, 0, 0);
		var explosion = Prefab("Drone Explosion");
		var controller = new GameObject("Drone Controller");
		var moving = controller.AddComponent<DroneMoveing>();
		moving.gamePlayCamObj = camera;
		moving.gamePlayCam = camera.AddComponent<Camera>();
		moving.defaultCam = GameObject.Find("Main Camera");
		moving.droneExplosion = explosion.transform;
		moving.guitext = controller.AddComponent<GUIText>();
		moving.guiSkin = Skin(1);
		var drone = camera.AddComponent<Drone>();
		drone.SDroneMoving = moving;
		drone.SGunScript = GameObject.Find("Player Tank").GetComponent<GunScript>();
		drone.droneExplosion = explosion;
		camera.SetActive(false);
	}

	static GameObject Place(string name, Vector3 position, Transform parent = null)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	static Collider Target(string name, string tag, Vector3 position, float radius)
	{
		var go = Place(name, position);
		go.tag = tag;
		return Solid<Collider>(go, radius);
	}

	static T Solid<T>(GameObject go, float radius) where T : Collider
	{
		var collider = go.AddComponent<T>();
		collider.radius = radius;
		return collider;
	}

	static GameObject Prefab(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>A joystick square at the screen's bottom, from a GUI x.</summary>
	static Joystick Joystick(string name, float x)
	{
		var joystick = new GameObject(name).AddComponent<Joystick>();
		joystick.rect = new Rect(x, 500, 180, 180);
		return joystick;
	}

	static Texture2D Texture(string name, int width = 64, int height = 64) => new Texture2D(width, height) { name = name };

	static AudioClip Clip(string name, float length = 0.5f) => new AudioClip { name = name, length = length };

	/// <summary>A skin of count custom styles, some named for the buttons that use them.</summary>
	static GUISkin Skin(int count, params (int index, string name)[] named)
	{
		var skin = new GUISkin { customStyles = new GUIStyle[count] };
		for (int i = 0; i < count; i++) skin.customStyles[i] = new GUIStyle { name = "style " + i };
		foreach (var (index, name) in named) skin.customStyles[index].name = name;
		return skin;
	}
}
