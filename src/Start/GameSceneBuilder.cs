// The GameScene scene: the tank shooter. The camera looks at (0, -80); aircraft fly in the band
// EnemyManager keeps (y -95 to -62.5) from x 70 to the left, or from -70 to the right for the
// special manager; the turrets stand below the band; KillBoxes wait past both side edges and below
// the band. P1 holds the one-player parts, P2 the left and right ones of versus mode. Digit tiles
// wait off screen until their counter places them.
using UnityEngine;
using static Parts;

static class GameSceneBuilder
{
	/// <summary>
	/// Builds the whole scene in one pass. Each object is made before any field that points at it,
	/// so the sections follow who refers to whom: result before game_over, game_over before the
	/// timer, the turrets and the aircraft, and the clock tiles before R_Time.
	/// </summary>
	public static void Build()
	{
		Camera camera = Camera(0, -80);
		SoundManager sound = Sound();
		AudioSource music = sound.GetComponent<AudioSource>();
		Fade fade = Fade(camera);
		GameObject p1 = Obj("P1", null, 0, 0), p2 = Obj("P2", null, 0, 0);
		P1P2 p1p2 = Add<P1P2>("P1P2", null, 0, 0);
		p1p2.P1 = p1;
		p1p2.P2 = p2;

		// numbers and numbersL both stand at (-50, -52), one under P1 and one under P2. numbersR
		// sits 65 units to the right, at (15, -52), under the 2P label.
		Numbers numbers = Counter("Numbers", p1.transform, -50, -52);
		Numbers numbersL = Counter("NumbersL", p2.transform, -50, -52);
		Numbers numbersR = Counter("NumbersR", p2.transform, 15, -52);
		// The score label quad under P1 reads the one-player counter, not either versus counter.
		Quad("Score_heri", p1.transform, -50, -57, new Material("score")).gameObject.AddComponent<Score_heri>().numbers = numbers;
		Label("1P", p2.transform, -50, -57, "1P", "1P");
		Label("2P", p2.transform, 15, -57, "2P", "2P");
		Tiles(DigitMaterials(Bodied<Numbers2P>("Numbers2P", p2.transform, -10, -57)), 0, "Ones", "Tens", "Hundreds", "Thousands", "TenThousands");

		// The runner's star counts, which Result reads, off screen.
		Score score = Add<Score>("Score", null, 0, 1000);
		score.star_mesh = Text("Stars", score.transform, 0, 0);
		score.bigstar_mesh = Text("BigStars", score.transform, 0, -5);
		// runner is false here, so Panels moves its RunnerTexts group to y 1000. The chalk,
		// distance and star texts still exist for Result but stay out of view.
		Result result = Panels(fade, sound, camera, numbers, score, false);
		Transform panel = result.transform;

		Game_Over game_over = Quad("Game_Over", null, 500, 500, new Material("gameover")).gameObject.AddComponent<Game_Over>();
		// Unlike the Game_Over quad, which waits at (500, 500), GameOverPos sits at the camera
		// centre (0, -80). game_over.bullet is filled in later, when the P1 turret is built.
		game_over.Pos = Body(Obj("GameOverPos", null, 0, -80));
		game_over.result = result;
		game_over.sound_manager = sound;

		Scoring scoring = result.scoring = Bodied<Scoring>("Scoring", null, -20, -57);
		// Builds ten digit prefabs. Index i takes the material Digits[i], and each tile's Zero
		// script points back at scoring.
		var digits = new Rigidbody[10];
		for (int i = 0; i < 10; i++)
		{
			GameObject digit = Prefab(Quad("Digit" + i, null, 0, 0, Digits[i]).gameObject);
			digit.AddComponent<Zero>().scoring = scoring;
			digits[i] = Body(digit);
		}
		// Each name must match its index: "Three" gets digits[3], the tile made from Digits[3].
		// Swapping a pair would show the wrong figure.
		Wire(scoring, ("Zero", digits[0]), ("One", digits[1]), ("Two", digits[2]), ("Three", digits[3]), ("Four", digits[4]),
			("Five", digits[5]), ("Six", digits[6]), ("Seven", digits[7]), ("Eight", digits[8]), ("Nine", digits[9]));

		// The result panel's counters.
		FinalScore final = DigitMaterials(Bodied<FinalScore>("FinalScore", panel, -20, 12));
		Tiles(final, 0, "F_Ones", "F_Tens", "F_Hundreds", "F_Thousands", "F_TenThousands", "F_HundredThousands", "F_Million");
		// FinalScore is handed all three counters, so it has the one-player total and both versus
		// totals at hand.
		final.numbers = numbers;
		final.numbersL = numbersL;
		final.numbersR = numbersR;
		Label("HighScoreTitle", panel, -40, 4, "High score", "ハイスコア");
		HighScore high = DigitMaterials(Bodied<HighScore>("HighScore", panel, -20, 4));
		Tiles(high, 0, "H_Ones", "H_Tens", "H_Hundreds", "H_Thousands", "H_TenThousands", "H_HundredThousands", "H_Million");
		high.finalscore = final;
		// The crowns stand 10 apart inside Crowns at x -10, that is at panel x -10, 0 and 10. All
		// three start with the silver material, and the gold one is kept on Crowns.
		Crowns crowns = Add<Crowns>("Crowns", panel, -10, -4);
		crowns.finalscore = final;
		crowns.Silver_Crown = new Material("silver_crown");
		crowns.Gold_Crown = new Material("gold_crown");
		crowns.Crown1 = Quad("Crown1", crowns.transform, 0, 0, crowns.Silver_Crown).gameObject;
		crowns.Crown2 = Quad("Crown2", crowns.transform, 10, 0, crowns.Silver_Crown).gameObject;
		crowns.Crown3 = Quad("Crown3", crowns.transform, 20, 0, crowns.Silver_Crown).gameObject;
		EndScore end = DigitMaterials(Bodied<EndScore>("EndScore", panel, 30, 4));
		Tiles(end, 0, "Ones", "Tens", "Hundreds", "Thousands", "TenThousands");

		// The clock, and its copy on the result panel.
		time timer = DigitMaterials(Add<time>("Time", null, 10, -52));
		timer.game_over = game_over;
		// Tiles gives back the four clock tiles in the order of their names. R_Time below uses
		// them, so the clock must be built first.
		GameObject[] clock = Tiles(timer, 4, "num00", "num01", "num02", "num03");
		R_Time result_time = DigitMaterials(Add<R_Time>("R_Time", panel, 20, -14));
		Tiles(result_time, 4, "num0", "num1", "num2", "num3");
		// R_Time's num00 to num03 point at the live clock tiles, clock[0] to clock[3], not at its
		// own num0 to num3.
		Wire(result_time, ("num00", clock[0]), ("num01", clock[1]), ("num02", clock[2]), ("num03", clock[3]));

		// One batu prefab is shared by all three life counters.
		Rigidbody batu = Body(Prefab(Quad("Batu", null, 0, 0, new Material("batu")).gameObject));
		// The lives stand on the counters' row at y -52. batuspwn and batuspwnR both sit at x 50,
		// one under P1 and one under P2.
		BatuSpwn batuspwn = Lives("BatuSpwn", p1.transform, 50, result, game_over, sound, music, batu);
		BatuSpwn batuspwnL = Lives("BatuSpwnL", p2.transform, -10, result, game_over, sound, music, batu);
		BatuSpwn batuspwnR = Lives("BatuSpwnR", p2.transform, 50, result, game_over, sound, music, batu);

		Tank tank = Sprite("Tank", null, 0, -108, "cannon", "cannon_white").gameObject.AddComponent<Tank>();
		// Sprite adds a tk2dSprite that holds both the cannon and cannon_white names. The tank
		// keeps a handle to it.
		tank.Sprite = tank.GetComponent<tk2dSprite>();
		// Only the P1 shell is handed to game_over. The versus shells at x -30 and 30 reach
		// StartSignal but not game_over.
		Bullet bullet = game_over.bullet = Turret("Houtou", "Bullet", p1.transform, 0, game_over, numbers, sound);
		Bullet bullet_L = Turret("Houtou_L", "Bullet_L", p2.transform, -30, game_over, numbersL, sound);
		Bullet bullet_R = Turret("Houtou_R", "Bullet_R", p2.transform, 30, game_over, numbersR, sound);

		StartSignal signal = Add<StartSignal>("StartSignal", null, 0, -80);
		signal.num_text = Text("StartNum", null, 0, -80);
		signal.num_text.gameObject.AddComponent<WhiteModeTextColor>();
		signal.bullet = bullet;
		signal.bullet_L = bullet_L;
		signal.bullet_R = bullet_R;
		// The turrets are taken from the shells, because Turret stores each Houtou on its Bullet.
		signal.houtou = bullet.houtou;
		signal.houtou_L = bullet_L.houtou;
		signal.houtou_R = bullet_R.houtou;
		signal.timer = timer;
		signal.sound_manager = sound;
		StartUp startup = Bodied<StartUp>("StartUp", null, 0, -70);
		// pos is the StartUp object's own Rigidbody at (0, -70), 10 units above the camera centre.
		startup.pos = startup.rigidbody;
		// Ready and Go are shared by StartSignal and StartUp and wait at y 1000. Body is called
		// for them only for its side effect on the objects.
		signal.Ready = startup.Ready = Quad("Ready", null, 0, 1000, new Material("ready")).gameObject;
		signal.Go = startup.Go = Quad("Go", null, 0, 1000, new Material("go")).gameObject;
		Body(startup.Ready);
		Body(startup.Go);

		// The aircraft and their popups. Their colliders are solid, so two aircraft that meet
		// touch nothing the scripts know; the shells and KillBoxes are triggers.
		Rigidbody hit = Popup("hit"), miss = Popup("miss"), nice = Popup("nice"), great = Popup("great"), excellent = Popup("excellent");
		EnemyManager enemy = Bodied<EnemyManager>("EnemyManager", null, 70, -80);
		EnemyManager special = Bodied<EnemyManager>("EnemyManager_Sp", null, -70, -80);
		special.SpcialMode = true;
		// Every aircraft gets these pairs through Wire. enemyManager is the normal manager, so
		// aircraft used by the special manager also point at enemy, not at special.
		var shared = new (string, object)[] {
			("game_over", game_over), ("numbers", numbers), ("numbersL", numbersL), ("numbersR", numbersR),
			("batuspwn", batuspwn), ("batuspwnL", batuspwnL), ("batuspwnR", batuspwnR), ("hit", hit), ("miss", miss),
			("nice", nice), ("great", great), ("excellent", excellent), ("sound_manager", sound), ("scoring", scoring),
			("enemyManager", enemy), ("stop", music) };
		// The tag is passed as it stands. For Jet_glay it is "Jet_gley", and any tag check must
		// use that spelling.
		var aircraft = new (string, object)[] {
			("heri_closs", Aircraft<Heri_closs>("Heri_closs", "Heri_closs", 1.518f, 0.693f, shared)),
			("heri_meisai", Aircraft<Heri_meisai>("Heri_meisai", "Heri_meisai", 1.518f, 0.639f, shared)),
			("jet_blue", Aircraft<Jet_blue>("Jet_blue", "Jet_blue", 1.71f, 0.525f, shared)),
			("jet_glay", Aircraft<Jet_glay>("Jet_glay", "Jet_gley", 1.71f, 0.45f, shared)),
			("jet_stels", Aircraft<Jet_stels>("Jet_stels", "Jet_stels", 1.77f, 0.375f, shared)) };
		// Wire returns the component it was given, so the call nests. Both managers get the same
		// five aircraft prefabs and the same five further fields.
		foreach (EnemyManager manager in new[] { enemy, special })
			Wire(Wire(manager, aircraft), ("game_over", game_over), ("numbers", numbers), ("numbersL", numbersL),
				("numbersR", numbersR), ("stop", music));
		// The side boxes are 10 wide. KillBox_L spans x -90 to -80 and KillBox_R spans 80 to 90,
		// both spanning y -130 to -30. Aircraft starting at x 70 or -70 cross the screen before
		// they reach one.
		KillBox("KillBox_L", -85, -80, 10, 100);
		KillBox("KillBox_R", 85, -80, 10, 100);
		// KillBox_B spans x -150 to 150 and y -130 to -120, below the tank at -108.
		KillBox("KillBox_B", 0, -125, 300, 10);

		// Scenery and buttons.
		Material[] back = Materials("tank_back_1", "tank_back_2", "tank_back_3");
		// The Background quad starts with back[0], and the Stage_Back2 quad behind it at the same
		// place starts with back[1]. Background holds all three materials and reads numbers.
		Wire(Quad("Background", null, 0, -80, back[0]).gameObject.AddComponent<Background>(),
			("Tank_back_1", back[0]), ("Tank_back_2", back[1]), ("Tank_back_3", back[2]), ("numbers", numbers),
			("Stage_Back2", Quad("Stage_Back2", null, 0, -80, back[1]).gameObject));
		BackGround2 back2 = Add<BackGround2>("BackGround2", null, 0, -80);
		back2.BackGround01 = Sprite("BackGround01", back2.transform, 0, 0, "background01");
		back2.BackGround02 = Sprite("BackGround02", back2.transform, 0, 0, "background02");
		back2.BackGround03 = Sprite("BackGround03", back2.transform, 0, 0, "background03");
		back2.BackGround04 = Sprite("BackGround04", back2.transform, 0, 0, "background04");
		Cloud cloud = Quad("Cloud", null, 0, -60, new Material("cloud")).gameObject.AddComponent<Cloud>();
		Body(cloud.gameObject);
		cloud.game_over = game_over;
		// The cloud's current spawn starts as C_spwn1, the same Rigidbody as C_spwn1. The three
		// spawn points step down 4 units each, from y -58 to -66.
		cloud.spawn = cloud.C_spwn1 = Body(Obj("C_spwn1", null, -60, -58));
		cloud.C_spwn2 = Body(Obj("C_spwn2", null, 60, -62));
		cloud.C_spwn3 = Body(Obj("C_spwn3", null, 0, -66));
		Camle_spwn figures = Add<Camle_spwn>("Camle_spwn", null, 0, 0);
		figures.numbers = numbers;
		// Figures enter at (-40, -108), the tank's height.
		figures.CamleSpwn = Body(Obj("CamleSpwn", null, -40, -108));
		figures.CamleClone = Figure<Camle>("Camle", "green", enemy, numbers);
		figures.CamleClone0 = Figure<Camle0>("Camle0", "red", enemy, numbers);
		Material[] button = Materials("button_red", "button_yellow", "button_green");
		// The two buttons stand at x -45 and 45 on y -105. Both start red and keep all three
		// colours.
		foreach (var (name, x) in new[] { ("Green_botan", -45f), ("Red_botan", 45f) })
		{
			Button b = Quad(name, null, x, -105, button[0]).gameObject.AddComponent<Button>();
			b.buttonRed = button[0];
			b.buttonYellow = button[1];
			b.buttonGreen = button[2];
		}
		Add<UI>("UI", null, 0, 0);
	}

	/// <summary>
	/// Builds a counter with seven places, ones to millions, on a Body at (x, y).
	/// </summary>
	static Numbers Counter(string name, Transform parent, float x, float y)
	{
		Numbers n = DigitMaterials(Bodied<Numbers>(name, parent, x, y));
		Tiles(n, 0, "Ones", "Tens", "Hundreds", "Thousands", "TenThousands", "HundredThousands", "Million");
		return n;
	}

	/// <summary>
	/// Makes one life counter on the counters' row at y -52, wired to the shared result, game_over,
	/// sound, music and batu.
	/// </summary>
	static BatuSpwn Lives(string name, Transform parent, float x, Result result, Game_Over game_over, SoundManager sound,
		AudioSource music, Rigidbody batu)
	{
		BatuSpwn lives = Bodied<BatuSpwn>(name, parent, x, -52);
		lives.result = result;
		lives.game_over = game_over;
		lives.sound_manager = sound;
		lives.stop = music;
		lives.Batu = batu;
		return lives;
	}

	// A turret with its spawn point and smoke, and the shell it fires, waiting off screen.
	static Bullet Turret(string name, string shell, Transform parent, float x, Game_Over game_over, Numbers numbers, SoundManager sound)
	{
		Houtou houtou = Quad(name, parent, x, -104, new Material("houtou")).gameObject.AddComponent<Houtou>();
		Body(houtou.gameObject);
		houtou.game_over = game_over;
		// The shell starts at y -200, below KillBox_B (y -130 to -120), so it touches no trigger
		// before it is fired.
		Bullet bullet = Quad(shell, parent, x, -200, new Material("bullet")).gameObject.AddComponent<Bullet>();
		bullet.tag = "Bullet";
		// The shell moves on its own Rigidbody without gravity, and its 10-unit box is a trigger,
		// so hits come as trigger events.
		bullet.gameObject.AddComponent<Rigidbody>().useGravity = false;
		BoxCollider box = bullet.gameObject.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(10, 10, 10);
		bullet.game_over = game_over;
		bullet.numbers = numbers;
		bullet.BulletObject = bullet.gameObject;
		bullet.houtou = houtou;
		// The spawn point and the smoke are children of the turret, 4 and 6 units above it in its
		// local space, so they move with it.
		bullet.bulletspwan = Bodied<Bulletspawn>(name + "_spawn", houtou.transform, 0, 4);
		bullet.shotsmoke = Add<ShotSmoke>("ShotSmoke", houtou.transform, 0, 6, typeof(ParticleSystem));
		bullet.sound_manager = sound;
		return bullet;
	}

	static Rigidbody Popup(string name)
	{
		// The material has the popup's own name, as in "nice" for nice.
		GameObject popup = Prefab(Quad(name, null, 0, 0, new Material(name)).gameObject);
		popup.AddComponent<Hit>();
		return Body(popup);
	}

	// An aircraft prefab flying on its own Rigidbody, with its materials and the shared fields.
	static Rigidbody Aircraft<T>(string name, string tag, float scale_x, float scale_z, (string, object)[] shared) where T : Component
	{
		// The material name is the prefab name in lower case: "Heri_closs" gives "heri_closs".
		// Every aircraft starts at y -80.
		GameObject go = Prefab(Quad(name, null, 0, -80, new Material(name.ToLower())).gameObject);
		go.tag = tag;
		// Only x and z are scaled, for example 1.518 by 0.693 for Heri_closs. y stays 1.
		go.transform.localScale = new Vector3(scale_x, 1, scale_z);
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.useGravity = false;
		go.AddComponent<BoxCollider>().size = new Vector3(8, 8, 8);
		T aircraft = Wire(go.AddComponent<T>(), shared);
		// "clone" is the aircraft's own Rigidbody, the one this method also returns.
		Wire(aircraft, ("clone", body));
		// For i from 1 to 3 this makes twelve helicopter materials, jets included. The field names
		// keep their capital Green and Red, while the material names are all lower case, as in
		// heri_green_closs2.
		for (int i = 1; i <= 3; i++)
			Wire(aircraft, ("heri_meisai" + i, new Material("heri_meisai" + i)), ("heri_closs" + i, new Material("heri_closs" + i)),
				("heri_Green_closs" + i, new Material("heri_green_closs" + i)), ("heri_Red_closs" + i, new Material("heri_red_closs" + i)));
		return body;
	}

	// A figure prefab that walks by the tank, with its six materials.
	static Rigidbody Figure<T>(string name, string color, EnemyManager enemy, Numbers numbers) where T : Component
	{
		// The quad starts with man0_ plus the colour, the same material the loop below gives as
		// "man0_green" or "man0_red". The field name "enemymanger" is passed as it stands.
		GameObject go = Prefab(Quad(name, null, 0, 0, new Material("man0_" + color)).gameObject);
		T figure = Wire(go.AddComponent<T>(), ("enemymanger", enemy), ("numbers", numbers));
		// For i from 0 to 5 this makes man0_ to man5_ of the colour, for example man3_red.
		for (int i = 0; i < 6; i++) Wire(figure, ("man" + i + "_" + color, new Material("man" + i + "_" + color)));
		return Body(go);
	}

	static void KillBox(string name, float x, float y, float width, float height)
	{
		BoxCollider box = Add<KillBox>(name, null, x, y, typeof(BoxCollider)).GetComponent<BoxCollider>();
		// The tag is set through the collider but belongs to the whole KillBox GameObject.
		box.tag = "KillBox";
		box.isTrigger = true;
		// Every KillBox is 20 deep, so shells and aircraft pass through it whatever their z.
		box.size = new Vector3(width, height, 20);
	}

	// Result, SendScore, Pause and TouchAndMouse, which GameScene and Runner share; the panels stand
	// in front of the camera. The runner's distance and star texts stand off screen in the tank game.
	public static Result Panels(Fade fade, SoundManager sound, Camera camera, Numbers numbers, Score score, bool runner)
	{
		Result result = Add<Result>("Result", camera.transform, 0, 0);
		result.fade = fade;
		result.sound_manager = sound;
		result.numbers = numbers;
		result.score = score;
		Label("ResultTitle", result.transform, 0, 24, "Result", "リザルト");
		result.total_text = Text("Total", result.transform, 20, 12);
		result.total_text.gameObject.AddComponent<WhiteModeTextColor>();
		Transform texts = Obj("RunnerTexts", result.transform, 0, runner ? 0 : 1000).transform;
		result.chalk_text = Text("Chalk", texts, -30, 18);
		result.distance_text = Text("Distance", texts, -30, 12);
		result.star_num = Text("StarNum", texts, -30, 6);
		result.star_text = Text("StarPoints", texts, -10, 6);
		result.bigstar_num = Text("BigStarNum", texts, -30, 0);
		result.bigstar_text = Text("BigStarPoints", texts, -10, 0);
		string[,] buttons = { { "RetryBt", "Retry", "リトライ" }, { "TitleBt", "Title", "タイトル" }, { "StageBt", "Ranking", "ランキング" },
			{ "ShareBt", "Share", "シェア" }, { "SendScoreBt", "Send score", "スコア送信" } };
		var labels = new TextMesh[5];
		// The five buttons stand 22 apart on y -26, from x -44 to 44. labels[4], the send score
		// button, is the one kept on result.
		for (int i = 0; i < 5; i++) labels[i] = Label(buttons[i, 0], result.transform, -44 + 22 * i, -26, buttons[i, 1], buttons[i, 2]);
		result.send_score_bt = labels[4].gameObject;

		SendScore send = result.send_score = Add<SendScore>("SendScore", camera.transform, 0, 0);
		send.result = result;
		send.sound_manager = sound;
		send.total_score_text = Text("SendTotal", send.transform, 0, 10);
		send.send_text = Label("SendBt", send.transform, -15, -15, "Send", "送信");
		send.SendBt = send.send_text.gameObject;
		send.cancel_text = Label("CancelBt", send.transform, 15, -15, "Cancel", "キャンセル");

		Pause pause = Add<Pause>("Pause", camera.transform, 0, 0);
		pause.fade = fade;
		pause.sound_manager = sound;
		Label("PauseTitle", pause.transform, 0, 20, "Pause", "ポーズ");
		Label("PauseRetryBt", pause.transform, -30, -10, "Retry", "リトライ");
		Label("PauseTitleBt", pause.transform, 0, -10, "Title", "タイトル");
		Label("PauseRestartBt", pause.transform, 30, -10, "Resume", "再開");

		TouchAndMouse touch = result.touch_and_mouse = Add<TouchAndMouse>("TouchAndMouse", null, 0, 0);
		touch.fade = fade;
		touch.camera = camera;
		touch.pause = pause;
		touch.result = result;
		// This is the SoundManager's AudioSource, the one GameScene also hands out as music.
		touch.sound_audio = sound.GetComponent<AudioSource>();
		return result;
	}
}
