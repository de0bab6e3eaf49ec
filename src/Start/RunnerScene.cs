// The Runner scene for the older runner game's scripts. The player starts at (0, 10) above a
// Cannon at (0, 0) and below a SpaceAlien at (0, 25); when pushed right while it falls it meets a
// broken block at (20, 10) and a Needle at (40, 0); a human walks further on. The camera follows
// the player (a PlayerTracking of its own) and carries the texts and panels; a touch on the screen
// starts the run through CannonStart.
using UnityEngine;
using static Parts;

static class RunnerScene
{
	/// <summary>
	/// Builds the runner scene in dependency order. The player comes first, because most scripts
	/// point at it, and Panels must run before PlayerCheckBack reads result.touch_and_mouse.
	/// </summary>
	public static void Build()
	{
		Camera camera = Camera(0, 0);
		SoundManager sound = Sound();
		Fade fade = Fade(camera);
		Ads();
		Transform hud = camera.transform;

		// The player object carries a MeshRenderer, a Rigidbody and a SphereCollider of radius 1.
		// It is tagged "Player".
		GameObject body = Obj("Player", null, 0, 10, typeof(MeshRenderer), typeof(Rigidbody), typeof(SphereCollider));
		body.tag = "Player";
		body.GetComponent<SphereCollider>().radius = 1;
		tk2dAnimatedSprite dash = body.AddComponent<tk2dAnimatedSprite>();
		dash.Collection = new tk2dSpriteCollectionData("player_dash1", "player_dash2", "droid_dash1", "droid_dash2");
		// One clip with four default frames, against four sprite names in the collection.
		dash.anim = new tk2dSpriteAnimation { clips = new[] { new tk2dSpriteAnimationClip { frames = new[] {
			new tk2dSpriteAnimationFrame(), new tk2dSpriteAnimationFrame(), new tk2dSpriteAnimationFrame(), new tk2dSpriteAnimationFrame() } } } };
		Player player = body.AddComponent<Player>();
		player.camera = camera;
		player.sound_manager = sound;
		// PlayerObject is a separate StartPoint object at the player's start, (0, 10), not the
		// player body itself.
		player.PlayerObject = Obj("StartPoint", null, 0, 10);
		player.distance_text = Text("DistanceText", hud, -45, 28);
		player.speed_display = Text("SpeedText", hud, -25, 28);
		player.smoke = Smoke("Smoke", body.transform, -2, 0);
		player.dashsmoke = Smoke("DashSmoke", body.transform, -3, 0);
		player.InvincibleEffect = Add<ParticleSystem>("InvincibleEffect", body.transform, 0, 0);
		// The magnet area is its own object, not a child of the body. Like the camera, it gets a
		// PlayerTracking pointing at the player.
		GameObject magnet = Obj("PlayerMagnetArea", null, 0, 10);
		magnet.tag = "PlayerMagnetArea";
		player.player_magnet_area = magnet.AddComponent<PlayerTracking>();
		player.player_magnet_area.player = player;
		camera.gameObject.AddComponent<PlayerTracking>().player = player;

		GuardBlock guard = player.guardblock = Add<GuardBlock>("GuardBlock", body.transform, 0, 0);
		// The four guard sprites surround the player 2 units up, down, left and right.
		guard.sprite1 = Sprite("GuardTop", guard.transform, 0, 2, "guard");
		guard.sprite2 = Sprite("GuardBottom", guard.transform, 0, -2, "guard");
		guard.sprite3 = Sprite("GuardLeft", guard.transform, -2, 0, "guard");
		guard.sprite4 = Sprite("GuardRight", guard.transform, 2, 0, "guard");
		player.cannon_info = Label("CannonInfo", hud, 0, 15, "Touch to fire!", "タッチで発射！").gameObject.AddComponent<CannonInfo>();

		Score score = player.score = Add<Score>("Score", hud, 20, 28);
		score.star_mesh = Text("StarCount", score.transform, 0, 0);
		// The big star count stands 12 units right of the star count on the HUD.
		score.bigstar_mesh = Text("BigStarCount", score.transform, 12, 0);
		// This Numbers has no tiles and is deactivated at once. It exists because Panels takes a
		// counter. The runner's points go through score.
		Numbers no_tank_score = Add<Numbers>("Numbers", null, 0, 0);
		no_tank_score.gameObject.SetActive(false);
		// runner is true, so the RunnerTexts group stays at y 0, on the panel.
		Result result = player.result = GameSceneBuilder.Panels(fade, sound, camera, no_tank_score, score, true);
		result.player = player;
		// The gauge stands at (-45, 24), just under the distance text at (-45, 28).
		LineGauge gauge = result.line_gauge = Add<LineGauge>("LineGauge", hud, -45, 24);
		gauge.gauge = Sprite("Gauge", gauge.transform, 0, 0, "gauge");
		gauge.gauge_sub = Sprite("GaugeSub", gauge.transform, 0, -1, "gauge_sub");

		// Both messages start 60 units right of the camera centre, with the GOAL! label 5 units
		// higher.
		GameOverMessage over = player.gameover_message = Label("GameOverMessage", hud, 60, 0, "GAME OVER", "ゲームオーバー").gameObject.AddComponent<GameOverMessage>();
		over.text_mesh = over.GetComponent<TextMesh>();
		over.result = result;
		over.sound_manager = sound;
		GoalMessage goal = player.goal_message = Label("GoalMessage", hud, 60, 5, "GOAL!", "ゴール！").gameObject.AddComponent<GoalMessage>();
		goal.fade = fade;
		goal.result = result;

		// The dead animation is a prefab with four sprite names. Its added Rigidbody keeps the
		// default gravity.
		GameObject dead = Prefab(Sprite("DeadAnime", null, 0, 0, "player_dash1", "player_dash1_white", "droid_dash1", "droid_dash1_white").gameObject);
		dead.AddComponent<Rigidbody>();
		player.dead_anime = dead.AddComponent<DeadAnime>();
		PlayerDeadParticle dead_particle = Add<PlayerDeadParticle>("PlayerDeadParticle", null, 0, 0, typeof(ParticleSystem));
		dead_particle.particle = dead_particle.GetComponent<ParticleSystem>();
		dead_particle.player = player;

		// The red and white smoke stand 1 unit either side of the launcher at (0, 10), 2 units
		// lower.
		Smoke red = Smoke("SmokeRed", null, -1, 8), white = Smoke("SmokeWhite", null, 1, 8);
		CannonStart launcher = Sprite("CannonStart", null, 0, 10, "shuttle").gameObject.AddComponent<CannonStart>();
		launcher.player = player;
		launcher.shuttle = launcher.GetComponent<tk2dSprite>();
		launcher.particle_red = red;
		launcher.particle_white = white;

		// The course.
		Cannon cannon = Solid<Cannon>("Cannon", 0, 0, true, "cannon", "cannon_white");
		cannon.Sprite = cannon.GetComponent<tk2dSprite>();
		Body(cannon.gameObject);
		BrokenBlock broken = Solid<BrokenBlock>("BrokenBlock", 20, 10, false, "broken_block");
		broken.sprite = broken.GetComponent<tk2dSprite>();
		broken.smoke = Add<ParticleSystem>("BlockSmoke", broken.transform, 0, 0);
		Needle needle = Solid<Needle>("Needle", 40, 0, false, "needle");
		needle.Sprite = needle.GetComponent<tk2dSprite>();
		// Transform is always present, so Solid adds no script here. This is a tagged sprite with
		// a solid 4-unit box.
		Solid<Transform>("SpaceAlien", 0, 25, false, "space_alien");
		Human human = Sprite("Human", null, 60, -10, "human").gameObject.AddComponent<Human>();
		human.human = human.GetComponent<tk2dSprite>();
		WhiteMode block = Sprite("Block", null, 0, -20, "chalk_base", "chalk_base_white").gameObject.AddComponent<WhiteMode>();
		block.sprite = block.GetComponent<tk2dSprite>();
		// Three backgrounds 113.6 apart, at x 0, 113.6 and 227.2. Each has its own normal, ex and
		// white materials.
		for (int i = 0; i < 3; i++)
			Wire(Quad("BackGround" + (i + 1), null, 113.6f * i, 0, new Material("background")).gameObject.AddComponent<BackGround>(),
				("camera_object", camera.gameObject), ("player", player), ("normal_material", new Material("background")),
				("ex_material", new Material("background_ex")), ("white_material", new Material("background_white")));

		// The meteorite shots by the cannon, and what the touch does.
		GameObject meteorite = Prefab(Sprite("Meteorite", null, 0, 0, "meteorite").gameObject);
		Shot shot = Solid<Shot>("Shot", -20, 0, false, "meteorite", "meteorite_white");
		ShotManager shots = Solid<ShotManager>("ShotManager", -30, 0, false, "meteorite", "meteorite_white");
		// Both get Rigidbodies without gravity, so they stay where they are placed, at x -20 and
		// -30.
		foreach (Rigidbody r in new[] { shot.gameObject.AddComponent<Rigidbody>(), shots.gameObject.AddComponent<Rigidbody>() }) r.useGravity = false;
		Wire(shot, ("Sprite", shot.GetComponent<tk2dSprite>()), ("cannon", cannon), ("ShotObject", meteorite));
		Wire(shots, ("Sprite", shots.GetComponent<tk2dSprite>()), ("cannon", cannon), ("ShotObject", meteorite));
		Clean clean = Add<Clean>("Clean", null, 0, 0);
		clean.camera = camera;
		clean.sound_manager = sound;
		PlayerCheckBack check = Add<PlayerCheckBack>("PlayerCheckBack", null, 0, 0);
		check.player = player;
		check.sound_manager = sound;
		// result.touch_and_mouse is set inside Panels, so this line must stay after that call.
		check.touch_and_mouse = result.touch_and_mouse;
		check.camera = camera;
	}

	static Smoke Smoke(string name, Transform parent, float x, float y)
	{
		return Add<Smoke>(name, parent, x, y, typeof(ParticleSystem));
	}

	// A sprite with a box collider (a trigger, or solid) and the script T; its name is its tag.
	static T Solid<T>(string name, float x, float y, bool trigger, params string[] sprites) where T : Component
	{
		tk2dSprite sprite = Sprite(name, null, x, y, sprites);
		sprite.tag = name;
		BoxCollider box = sprite.gameObject.AddComponent<BoxCollider>();
		box.size = new Vector3(4, 4, 4);
		box.isTrigger = trigger;
		return sprite.GetComponent<T>() ?? sprite.gameObject.AddComponent<T>();
	}
}
