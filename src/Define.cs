/*
 * Holds shared constants, string keys, tag names, game mode numbers and a few static flags for use
 * across the game. Nothing here runs, so callers use the class through its type without an
 * instance. The const values are substituted into each use at compile time. The static fields are
 * mutable state that other scripts, such as WhiteModeTextColor, read at run time.
 */
using UnityEngine;

public class Define : MonoBehaviour
{
	//サウンドオンオフ
	public const int SOUND_ON = 0;
	/// <summary>
	/// Sound on is 0 and off is 1, so code reading this setting must compare against these values
	/// rather than treat it as a true/false flag.
	/// </summary>
	public const int SOUND_OFF = 1;
	//サウンド設定
	public const string DEFINE_SOUND_SETTINGS = "SoundSettings";
	
	//Publisher ID
	public const string PUBLISHER_ID_ANDROID = "YOUR_ADG_PUBLISHER_ID";
	
	//Main
	public const string DEFINE_START_TITLE = "StartTitle";
	
	//game
	public const string DEFINE_TAG_LINE = "Line";
	public const string DEFINE_TAG_GOAL = "Goal";
	public const string DEFINE_TAG_BLOCK = "Block";
	public const string DEFINE_TAG_STAR = "Star";
	public const string DEFINE_TAG_SPEED_UP = "SpeedUp";
	public const string DEFINE_TAG_BREAK_POINT = "BreakPoint";
	public const string DEFINE_TAG_NEEDLE = "Needle";
	public const string DEFINE_TAG_CANNON = "Cannon";
	public const string DEFINE_TAG_JUMP_BOX = "JumpBox";
	public const string DEFINE_TAG_CHALK = "Chalk";
	public const string DEFINE_TAG_MAGNET = "Magnet";
	public const string DEFINE_TAG_BIGSTAR = "BigStar";
	public const string DEFINE_TAG_BASE_SPUP = "BaseSpUp";
	public const string DEFINE_TAG_BASECAMERA_SPUP = "BaseCameraSpUp";
	public const string DEFINE_TAG_BASECAMERA_SPDOWN = "BaseCameraSpDown";
	public const string DEFINE_TAG_ALIEN = "SpaceAlien";
	public const string DEFINE_TAG_SCORE = "Score";
	public const string DEFINE_TAG_METEO = "Meteo";
	public const string DEFINE_TAG_PLAYER = "Player";
	public const string DEFINE_TAG_PLAYER_MAGNET_AREA = "PlayerMagnetArea";
	public const string DEFINE_TAG_SHUTTLE = "Shuttle";
	
	//new jet
	public const string DEFINE_TAG_CLOSS = "Heri_closs";
	public const string DEFINE_TAG_MEISAI = "Heri_meisai";
	public const string DEFINE_TAG_BLUE = "Jet_blue";
	public const string DEFINE_TAG_GLEY = "Jet_gley";
	public const string DEFINE_TAG_STELS = "Jet_stels";
	public const string DEFINE_TAG_KILLBOX = "KillBox";
	public const string DEFINE_TAG_BULLET = "Bullet";
	public const string DEFINE_TAG_STOP = "Stop";
	
	
	//ランキング
	public const string DEFINE_RANKING_SCORE_1 = "RankingScore1";
	/// <summary>
	/// The score keys and the date keys share the same numbering from 1 to 5, so each ranking slot
	/// has one key of each kind.
	/// </summary>
	public const string DEFINE_RANKING_SCORE_2 = "RankingScore2";
	public const string DEFINE_RANKING_SCORE_3 = "RankingScore3";
	public const string DEFINE_RANKING_SCORE_4 = "RankingScore4";
	public const string DEFINE_RANKING_SCORE_5 = "RankingScore5";

	public const string DEFINE_RANKING_DATE_1 = "RankingDate1";
	public const string DEFINE_RANKING_DATE_2 = "RankingDate2";
	public const string DEFINE_RANKING_DATE_3 = "RankingDate3";
	public const string DEFINE_RANKING_DATE_4 = "RankingDate4";
	public const string DEFINE_RANKING_DATE_5 = "RankingDate5";

	public const string DEFINE_MAX_SPEED = "MaxSpeed";
	public const string DEFINE_PLAY_COUNT = "PlayCount";

	//サーバー
	public const int DEFINE_SERVER_KIND = 224;

public const string DEFINE_SAVE_NAME = "SaveName";
public const string DEFINE_LONGEST_RECORD = "LongestRecord"; //"自己ベスト";
public const bool LANGUAGE_TEST_FLG = false; //"ランゲージテストフラグ（デフォルトはfalse）";;
public const string LANGUAGE_TEST = "English"; //"言語テスト";
public const string DEFINE_FIRST_PLAY = "FirstPlay"; //"ノーマルプレイしたか"；
public const string DEFINE_EX_PLAY = "ExPlay"; //"ゴオーバーでNEW RECORDになったか";
/// <summary>
/// Modes are numbered 0 to 4 in steps of one; GAME_MODE below holds one of these and starts at the
/// normal mode.
/// </summary>
public const int DEFINE_NORMAL_MODE = 0; //"通常ゲームモード"
public const int DEFINE_HARD_MODE = 1; //"ハードゲームモード"
public const int DEFINE_EX_MODE = 2; //"ＥＸゲームモード"
public const int DEFINE_COOP_MODE = 3; //"ＣＯＯＰゲームモード"
public const int DEFINE_WHITE_MODE = 4; //"ホワイトゲームモード"
public const string DEFINE_WHITE_MODE_POP = "WhiteModePop";  // ホワイトモードのポップを出す（出ているかの判定で使用）
public const int DEFINE_WHITE_MODE_POP_SCORE = 10000; // ホワイトゲームポップの場所
public const string DEFINE_AD_ID = "YOUR_AD_ID";
public const string DEFINE_DIRECT_ID = "YOUR_DIRECT_ID";
    
    /// <summary>
    /// Unlike the constants above, these static flags can change at run time and keep their value
    /// across scene loads, because they belong to the type rather than to any object;
    /// WhiteModeTextColor reads the white flag only in its Start.
    /// </summary>
    public static bool DEFINE_WHITE_MODE_FLG = false;
    public static bool DEFINE_DROID_MODE_FLG = false;
    
    // ゲーム中にどのゲームモードかを保存する（この値とマニュアルホワイトの値をloadへ渡す）
 	public static int GAME_MODE = DEFINE_NORMAL_MODE;
}
