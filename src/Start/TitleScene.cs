// The Title scene: the screens that TitleBase slides between (title at 0, local ranking at 113.6,
// world ranking at 227.2, help at -113.6, achievements at -227.2 inside the "Screens" object),
// with the objects and inspector values the scripts there expect.
using UnityEngine;
using static Parts;

static class TitleScene
{
	/// <summary>
	/// Builds the title scene. The screens go under one Screens object, and the scripts that need
	/// them get their fields set.
	/// </summary>
	public static void Build()
	{
		Camera camera = Camera(0, 0);
		SoundManager sound = Sound();
		Fade fade = Fade(camera);

		Ads();

		// TitleBase keeps Screens as its GameScene field, with the title and local ranking screens
		// in separate fields. Help and achievements are reached through no field here.
		GameObject screens = Obj("Screens", null, 0, 0);
		Transform title = Obj("TitleScene", screens.transform, 0, 0).transform;
		Transform ranking = Obj("RankingScene", screens.transform, 113.6f, 0).transform;
		Transform world = Obj("WorldRankingScene", screens.transform, 227.2f, 0).transform;
		Transform help = Obj("HelpScreen", screens.transform, -113.6f, 0).transform;
		Transform achieve = Obj("AchieveScreen", screens.transform, -227.2f, 0).transform;

		TitleBase title_base = Add<TitleBase>("TitleBase", null, 0, 0);
		title_base.fade = fade;
		title_base.GameScene = screens;
		title_base.TitleScene = title.gameObject;
		title_base.RankingScene = ranking.gameObject;
		title_base.sound_manager = sound;

		// The title screen.
		LanguageTex logo = Sprite("Logo", title, 0, 18, "logo_en", "logo_ja").gameObject.AddComponent<LanguageTex>();
		logo.English = "logo_en";
		logo.Japanese = "logo_ja";
		TouchNext touch_next = Text("TouchNext", title, 0, 6).gameObject.AddComponent<TouchNext>();
		touch_next.text_mesh = touch_next.GetComponent<TextMesh>();
		touch_next.English = "Choose a mode";
		touch_next.Japanese = "モードを選んでね";
		touch_next.gameObject.AddComponent<NewText>().color = Color.white;
		string[,] buttons = {
			{ "NormalBt", "Normal", "ノーマル" }, { "HardBt", "Hard", "歯応え" }, { "ExBt", "Ex", "爽快" },
			{ "CoopBt", "Versus", "対戦" }, { "WhiteBt", "Whiteboard", "ホワイトボード" },
			{ "RankingBt", "Ranking", "ランキング" }, { "WorldRankingBt", "World", "ワールド" }, { "HelpBt", "Help", "ヘルプ" },
			{ "AchieveBt", "Achievements", "実績" }, { "ShareBt", "Share", "シェア" },
		};
		// The ten buttons form two rows of five, 22 apart from x -44 to 44, on y -6 then -14. For
		// example, i = 7 (HelpBt) gives x -44 + 22 × 2 = 0 and y -14.
		for (int i = 0; i < buttons.GetLength(0); i++)
			Label(buttons[i, 0], title, -44 + 22 * (i % 5), i < 5 ? -6 : -14, buttons[i, 1], buttons[i, 2]);

		SoundBt sound_bt = Add<SoundBt>("SoundBt", title, -40, 28, typeof(AudioSource));
		sound_bt.text_sound = Text("SoundText", sound_bt.transform, 0, 0);
		sound_bt.text_sound.gameObject.AddComponent<TextColor>().color = Color.white;
		sound_bt.text_on_off = Text("SoundOnOff", sound_bt.transform, 16, 0);
		// The sound button has its own AudioSource, looping bgm_title, apart from the
		// SoundManager.
		sound_bt.sound_audio = sound_bt.GetComponent<AudioSource>();
		sound_bt.sound_audio.clip = new AudioClip("bgm_title");
		sound_bt.sound_audio.loop = true;
		sound_bt.sound_manager = sound;

		WhiteModeBt white_bt = Add<WhiteModeBt>("WhiteModeBt", title, -40, 23);
		// WhiteModeBt uses the same field name, text_sound, for its white mode text.
		white_bt.text_sound = Text("WhiteModeText", white_bt.transform, 0, 0);
		white_bt.text_on_off = Text("WhiteModeOnOff", white_bt.transform, 16, 0);
		white_bt.sound_manager = sound;

		BestScore best = Add<BestScore>("BestScore", title, 30, 28);
		best.best_title_text = Label("BestTitle", best.transform, 0, 0, "Best score", "ベストスコア");
		best.best_score_text = Text("BestScoreText", best.transform, 14, 0);
		// HomePosition is a separate object at the BestScore's start (30, 28), so the score can be
		// moved away and back.
		best.HomePosition = Obj("BestScoreHome", title, 30, 28);

		PlayCount play = Add<PlayCount>("PlayCount", title, 30, 23);
		play.play_title_text = Label("PlayTitle", play.transform, 0, 0, "Plays", "プレイ回数");
		play.play_count_text = Text("PlayCountText", play.transform, 14, 0);

		Tips tips = Add<Tips>("Tips", title, 30, -20);
		tips.TipsPosition = Obj("TipsPosition", title, 30, -20);
		tips.text_text = new TextMesh[6];
		for (int i = 0; i < 6; i++) tips.text_text[i] = Text("Tips" + (i + 1), tips.transform, 0, -2 * i);
		tips.sound_manager = sound;
		tips.title_base = title_base;

		Add<FrameRate>("FrameRate", title, -50, -30, typeof(MeshRenderer), typeof(tk2dTextMesh), typeof(TextMeshObject));

		// The local ranking: five rows of number, date and score.
		Label("RankingTitle", ranking, 0, 26, "Ranking", "ランキング");
		Ranking rank = Add<Ranking>("Ranking", ranking, 0, 0);
		rank.title_base = title_base;
		rank.rank_data_list = new RankData[5];
		for (int i = 0; i < 5; i++)
		{
			// Row i stands at y 15 - 8i: 15, 7, -1, -9 and -17. Its number, date and score sit at
			// local x 0, 15 and 45.
			RankData row = rank.rank_data_list[i] = Add<RankData>("RankData" + (i + 1), ranking, -30, 15 - 8 * i);
			row.num_text = Text("Rank" + (i + 1) + "Num", row.transform, 0, 0);
			row.date_text = Text("Rank" + (i + 1) + "Date", row.transform, 15, 0);
			row.score_text = Text("Rank" + (i + 1) + "Score", row.transform, 45, 0);
		}

		// The world ranking: rows that fade out past TopFade and BottomFade.
		Label("WorldRankingTitle", world, 0, 26, "World ranking", "ワールドランキング");
		WorldRanking world_ranking = title_base.world_ranking = Add<WorldRanking>("WorldRanking", world, 0, 0);
		world_ranking.title_base = title_base;
		// The rows stand at y 18 - 5i, from 18 down to -27, between TopFade at 22 and BottomFade
		// at -28.
		GameObject top = Obj("TopFade", world, 0, 22), bottom = Obj("BottomFade", world, 0, -28);
		world_ranking.rank_data_list = new WorldRankData[10];
		for (int i = 0; i < 10; i++)
		{
			WorldRankData row = world_ranking.rank_data_list[i] = Add<WorldRankData>("WorldRank" + (i + 1), world, -30, 18 - 5 * i);
			row.TopFade = top;
			row.BottomFade = bottom;
			row.text_object = Obj("WorldRank" + (i + 1) + "Text", row.transform, 0, 0);
			// Every world ranking text starts as "-" until rows are filled.
			row.num_text = Text("WorldRank" + (i + 1) + "Num", row.text_object.transform, 0, 0, "-");
			row.name_text = Text("WorldRank" + (i + 1) + "Name", row.text_object.transform, 15, 0, "-");
			row.score_text = Text("WorldRank" + (i + 1) + "Score", row.text_object.transform, 45, 0, "-");
		}

		// Help: three pages, the first of them scrolls.
		HelpScene help_scene = Add<HelpScene>("HelpScene", help, 0, 0);
		help_scene.title_base = title_base;
		help_scene.help_page_all = Obj("HelpPages", help, 0, 0);
		// The three pages overlap at the same spot. Only the first page has a MeshRenderer with
		// English and Japanese materials, and the hand sprite.
		HelpPage page = Add<HelpPage>("HelpPage", help_scene.help_page_all.transform, 0, 0, typeof(MeshRenderer));
		page.English = new Material("help1_en");
		page.Japanese = new Material("help1_ja");
		Sprite("HelpHand", page.transform, 20, -10, "hand").gameObject.AddComponent<HelpHand>();
		help_scene.help_page = new[] { page.gameObject,
			Quad("HelpPage2", help_scene.help_page_all.transform, 0, 0, new Material("help2")).gameObject,
			Quad("HelpPage3", help_scene.help_page_all.transform, 0, 0, new Material("help3")).gameObject };
		Label("NextPage", help_scene.help_page_all.transform, 40, -28, "Next", "次へ");

		// AchieveScene gets no fields here, only its place under the achievements screen.
		Add<AchieveScene>("AchieveScene", achieve, 0, 0);
		Label("AchieveTitle", achieve, 0, 26, "Achievements", "実績");
	}
}
