// The host's part of the engine: it builds, in code, each scene that the scripts load, with the
// objects, names, tags, colliders and field values that they look up. Art is left out.
using UnityEngine;

/// <summary>
/// Each static method here builds one scene, or one part of one, by creating objects through the
/// stub engine. Register gives Engine these builders by name, and Engine.Load runs them. No Awake
/// runs until a builder returns, so objects may look each other up in any order.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Host's static constructor calls this before its first Load. Only the asset calls build
	/// anything now, since the scenes are stored as delegates for Engine.Load to run later.
	/// </summary>
	public static void Register()
	{
		Engine.Scene("tankselection", TankSelection);
		Engine.Scene("LEVELSELECTION", LevelSelection);
		Engine.Scene("Loading", () => Make("Loading").AddComponent<Loading>());
		Engine.Scene("levelcomplete", () => Make("levelcomplete").AddComponent<Levelcomplete>());
		Engine.Scene("Store", Store);
		// Copying i into n gives each lambda its own level number. If the lambdas captured i, all
		// twelve would share one variable and build level 13.
		for (int i = 1; i <= 12; i++)
		{
			int n = i;
			Engine.Scene("LEVEL" + n, () => Level(n));
		}
		// Engine.Asset puts any GameObject through Prefab, so BigHutTower and enemyBullet stay out
		// of every scene and exist only as Resources.Load results for copying.
		Engine.Asset("Blast", new AudioClip { name = "Blast" });
		Engine.Asset("enemyBullet", Shot("enemyBullet", "Untagged", false));
		Engine.Asset("Prefeb/BigHutTower", Make("BigHutTower"));
		Engine.Asset("TEXTURES/Life bar", new Texture2D());
		Engine.Asset("TEXTURES/Life Bar2", new Texture2D());
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		// The parent is set before localPosition, so x, y, z are relative to the parent when there
		// is one.
		if (parent) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Box(string name, float x, float y, float z, Vector3 size, GameObject parent = null)
	{
		GameObject g = Make(name, x, y, z, parent);
		g.AddComponent<BoxCollider>().size = size;
		return g;
	}

	/// <summary>A GUITexture at a viewport position, sized by its pixelInset.</summary>
	static void Button(string name, float x, float y, float width, float height)
	{
		// With a zero inset offset, the rect's bottom-left corner is the viewport point times the
		// screen size. For "fire" at (0.85, 0.05) on 1280x800 that gives (1088, 40, 120, 120), so
		// "tap 1100 60" lands on it. The LEVELSELECTION buttons start below the screen at y −240.
		Make(name, x, y).AddComponent<GUITexture>().pixelInset = new Rect(0, 0, width, height);
	}

	/// <summary>Its rays, one world unit a screen pixel, meet the tap targets at z 10.</summary>
	static GameObject Camera()
	{
		GameObject camera = Make("Main Camera");
		// Camera.main finds the camera through this tag.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	static void Sounds()
	{
		GameObject sound = Make("soundManager");
		sound.AddComponent<AudioSource>().clip = new AudioClip { name = "button" };
		// StoreUIController.playButtonSound plays this object's AudioSource through
		// GameManager.Mee.
		Make("GameManager").AddComponent<GameManager>().soundManager = sound;
	}

	static void TankSelection()
	{
		tankselection showroom = Camera().AddComponent<tankselection>();
		showroom.prev = new GUIStyle();
		showroom.next = new GUIStyle();
		Make("selectedBikeData").AddComponent<selectedBikeData>();
		for (int i = 1; i <= 5; i++)
		{
			// The centres 128, 384, 640, 896 and 1152 split the 1280-pixel width into five
			// columns. Each tap box sits at z 10, in front of the truck itself at z 20, so a ray
			// from the camera at z 0 hits the box 9.5 units out.
			Make("truck" + i, i * 256 - 128, 550, 20);
			Box("truck" + i + "c", i * 256 - 128, 550, 10, new Vector3(200, 200, 1));
			Make("Cube" + i, i * 40 - 40).transform.localEulerAngles = new Vector3(0, i * 20 - 20, 0);
			// Truck 1 gets no lock button and no "L" object. Trucks 2 to 5 get locks at viewport x
			// 0.25, 0.45, 0.65 and 0.85.
			if (i == 1) continue;
			Button("truck" + i + "lock", i * 0.2f - 0.15f, 0.7f, 64, 64);
			Make("L" + i);
		}
		Button("sharegplus", 0.9f, 0.9f, 64, 64);
		Button("TEX_LOCKED", 0.4f, 0.1f, 256, 64);
		Make("Text_TotalCoins", 0.8f, 0.95f).AddComponent<GUIText>();
		Make("TEXT_TANK_PRICECOINS", 0.4f, 0.2f).AddComponent<GUIText>();
	}

	static void LevelSelection()
	{
		Camera();
		Sounds();
		Make("levelselection").AddComponent<levelselection>();
		Button("home", 0.05f, -0.3f, 150, 80);
		Button("mgames", 0.45f, -0.3f, 150, 80);
		Button("BTN_BACK", 0.85f, -0.3f, 150, 80);
		for (int i = 0; i < 12; i++)
		{
			// The boxes form a grid of 4 columns and 3 rows. For example, Level7 (i 6) is in
			// column 2 and row 1, at (800, 480).
			Box("Level" + (i + 1), 160 + i % 4 * 320, 650 - i / 4 * 170, 10, new Vector3(200, 120, 1));
		}
	}

	/// <summary>Five coin packs on panels 350 pixels apart, three in view.</summary>
	static void Store()
	{
		Camera();
		Sounds();
		Make("SwipeControl").AddComponent<SwipeControl>();
		SwipeManager swipe = Make("SwipeManager").AddComponent<SwipeManager>();
		swipe.maxXPos = 700;
		swipe.BuyBtnStyle = new GUIStyle();
		swipe.StoreImages = new Texture2D[5];
		swipe.obj = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			swipe.StoreImages[i] = new Texture2D();
			swipe.obj[i] = Make(i.ToString()).transform;
			swipe.obj[i].gameObject.AddComponent<SwipeGUIManager>();
		}
		// GivingCoinsValue(index) reads this array by the same index it puts in the product name,
		// so "coins3" adds 6000 coins.
		Make("StoreUIController").AddComponent<StoreUIController>().coinPacks = new[] { 500, 1200, 2500, 6000, 15000 };
	}

	/// <summary>A bullet, missile or enemy bullet prefab: heavy enough to fly 20 units a second.</summary>
	static GameObject Shot(string name, string tag, bool trigger)
	{
		GameObject shot = Box(name, 0, 0, 0, Vector3.one);
		shot.tag = tag;
		// Both sides of a trigger pair get OnTriggerEnter instead of OnCollisionEnter.
		shot.GetComponent<BoxCollider>().isTrigger = trigger;
		Rigidbody body = shot.AddComponent<Rigidbody>();
		// shoot.fireShot adds a force of 4000. The stub AddForce then gives 4000 × 0.02 / 4 = 20.
		body.mass = 4;
		// The shot stays kinematic until fireShot clears this on the copy it makes.
		body.isKinematic = true;
		return Engine.Prefab(shot);
	}

	/// <summary>
	/// The truck drives along +z from 0. LEVEL1 holds the zombies, the car group and one hut;
	/// the others two huts. Each ends with an AI vehicle, and a windmill comes in after 2.5 s.
	/// </summary>
	static void Level(int n)
	{
		Camera().transform.localPosition = new Vector3(0, 10, -10);
		GameObject truck = Box("truck", 0, 0, 0, new Vector3(2, 2, 4));
		truck.tag = "Player";
		// A kinematic body is not moved by physics, but it still makes the truck's box count in
		// collision pairs. Physics only checks pairs where one side has a Rigidbody.
		truck.AddComponent<Rigidbody>().isKinematic = true;
		truck.AddComponent<JControlledCar>();
		// The offsets i % 2 * 2 − 1 and i / 2 * 2 − 1 put the four tyres at x ±1 and z ±1.
		for (int i = 0; i < 4; i++) Make("tyre" + i, i % 2 * 2 - 1, -1, i / 2 * 2 - 1, truck).AddComponent<tireRotation>();
		rotategun guns = truck.AddComponent<rotategun>();
		guns.gun1 = Make("gun1", 0, 1.5f, -1, truck);
		guns.gun2 = Make("gun2", 0, 1.5f, 0, truck);
		guns.gun3 = Make("gun3", 0, 1.5f, 1, truck);
		guns.gun4 = Make("gun4", -1, 1.5f, 0, truck);
		guns.gun5 = Make("gun5", 1, 1.5f, 0, truck);
		guns.gun6 = Make("gun6", 0, 2, 0, truck);
		shoot gun = Make("shoot", 0, 1, 2.6f, truck).AddComponent<shoot>();
		// LEVEL1 fires trigger spheres tagged "Sphere". The other levels fire solid "Bulletkk"
		// shots that carry a BulletController.
		gun.bullet = n == 1 ? Shot("Sphere", "Sphere", true) : Shot("bullet", "Bulletkk", false);
		if (n > 1) gun.bullet.AddComponent<BulletController>();
		gun.missile = Shot("missile", "Bulletkk", false);
		// JControlledCar's Awake finds these three objects by name. This works even though they
		// are made after the truck, because Awake only runs once the whole builder has finished.
		Make("gametheme");
		Make("destoyproceed");
		Make("welldone");
		GameObject timer = Make("TimerTEXT", 0.5f, 0.95f);
		timer.AddComponent<GUIText>();
		// Levels 1 to 11 use TimerScript and level 12 uses timerScript. JControlledCar takes
		// damage through TimerScript.playerHealth.
		if (n < 12) timer.AddComponent<TimerScript>().minutes = 2;
		else timer.AddComponent<timerScript>().minutes = 2;
		Button("fire", 0.85f, 0.05f, 120, 120);
		Button("firemissile", 0.7f, 0.05f, 120, 120);
		Make("MuzzelFlash");
		Make("Explosion_01").AddComponent<ParticleSystem>();
		Make("Explosion_01Small").AddComponent<ParticleSystem>();
		if (n == 1)
		{
			GameObject zombie = Box("zombie", 0, 0, 0, new Vector3(1, 2, 1));
			zombie.tag = "zombie";
			GameObject spawner = Make("spawner", 0, 0, 40);
			zombiecreation zombies = spawner.AddComponent<zombiecreation>();
			zombies.zombies = Engine.Prefab(zombie);
			zombies.timedelay = 1;
			zombies.timerdodestroy = 3;
			spawner.AddComponent<startspawning>();
			GameObject cars = Make("cars", 0, 0, 80);
			missilehit group = cars.AddComponent<missilehit>();
			group.tagetzombies = 3;
			group.timedelay = 1;
			group.blast = new AudioClip { name = "blast" };
			group.explosions = Make("explosions", 0, 2, 0, cars);
			for (int i = 0; i < 3; i++) Make("car" + i, i * 4 - 4, 0, 1, cars);
			cars.AddComponent<AudioSource>().enabled = false;
		}
		int huts = n == 1 ? 1 : 2;
		for (int i = 0; i < huts; i++)
		{
			// The huts stand at z 130 and 60. The truck's 4-deep box meets a 2-deep hut once their
			// centres are under 3 apart, so it stops just past z 57 at the first hut of levels 2
			// to 12.
			GameObject hut = Box("hut" + i, 0, 0, 130 - i * 70, new Vector3(6, 6, 2));
			EnemyHutControler enemy = hut.AddComponent<EnemyHutControler>();
			enemy.enemyType1 = true;
			enemy.arrow = Make("arrow", 0, 1, -3, hut);
			enemy.HealthBar = Make("HealthBar", 0, 4, 0, hut);
		}
		// myTarget gets the number of huts: 1 on LEVEL1 and 2 on the other levels.
		Make("Target").AddComponent<Target>().myTarget = huts;
		GameObject ai = Box("aivehicle", 0, 0, 200, new Vector3(4, 3, 6));
		// The AI vehicle is a trigger, so reaching it sends OnTriggerEnter rather than
		// OnCollisionEnter.
		ai.GetComponent<BoxCollider>().isTrigger = true;
		ai.AddComponent<Rigidbody>().isKinematic = true;
		ai.AddComponent<Aivehicledestroy>().point = Make("point", 0, 3, 0, ai);
		Make("body", 0, 0, 1, ai);
		Make("wheels", 0, -1, -1, ai);
		GameObject windmill = Box("windmill", 0, 0, 25, new Vector3(2, 2, 2));
		windmill.AddComponent<rotateMe>();
		windmill.AddComponent<trigger>();
		// Wake and Live skip inactive objects, so the windmill's scripts get no Awake, Start or
		// Update while it stays inactive.
		windmill.SetActive(false);
		Make("activator").AddComponent<TheGreatActivator>().targets = new[] { windmill };
	}
}
