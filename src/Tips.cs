/*
 * Help-page tip panel. At start it picks one row at random from a 13 by 6 table of tip lines,
 * Japanese on Japanese systems and English otherwise. It writes the six cells of that row into the
 * six text_text meshes, colored dark gray. Both tables are rectangular arrays, so tips with fewer
 * lines are padded with empty strings to stay six wide. The padded cells leave the trailing meshes
 * blank.
 */
using UnityEngine;

// HELPページ用のTIPS class
public class Tips : MonoBehaviour {
	
	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so this is the number of entries
	/// in each table, 13, and indices 0 to 12 are picked.
	/// </summary>
	int TipsNum = 13; // TipsMAX値
	
	//日本語TIPS用
	string[,] tips_text_japanese = new string[,] {
		{
			"Tips その1",
			"チョークは使い",
			"すぎるとすぐに",
			"なくなっちゃうぞ。",
			"慎重に使おう！",
		""},
		{
			"Tips その2",
			"星をたくさん",
			"集めるとスコア",
			"が高くなるぞ！",
			"出来るだけ集め",
			"よう！"},
		{
			"Tips その3",
			"スコアは5つまで",
			"ランキングに記録",
			"されるぞ。",
			"確認してみよう！",
		""},
		{
			"Tips その4",
			"移動スピードは",
			"距離を進むほど",
			"上がってくるぞ。",
			"スピードに慣れよう！",
		""},
		{
			"Tips その5",
			"大砲を使うと一気に",
			"距離を稼げるぞ。",
			"見つけたら入って",
			"みよう！",
		""},
		{
			"Tips その6",
			"大砲か羽根を",
			"使った後は少しの",
			"時間だけ無敵に",
			"なるぞ！",
		""},
		{
			"Tips その7",
			"マグネットを使うと",
			"取れない位置の",
			"星も集めれるぞ！",
			"活用しよう！",
		""},
		{
			"Tips その8",
			"最長記録の位置に",
			"旗が立つぞ！",
			"記録更新目指して",
			"頑張ろう！",
		""},
		{
			"Tips その9",
			"上のサウンド設定",
			"から、オン/オフ",
			"を切り替えれるぞ！",
		"",""},
		{
			"Tips その10",
			"わからない事は",
			"ヘルプを確認し",
			"よう！",
			"右上のボタンから",
			"見られるぞ！",},
		{
			"Tips その11",
			"移動した距離も",
			"スコアに関係するぞ！",
			"距離を稼いで",
			"高スコアを狙え！",
		""},
		{
			"Tips その12",
			"ワールドランキング",
			"が見られるぞ！",
			"チョークを極めて",
			"世界の頂点を",
			"目指せ！"},
		{
			"Tips その13",
			"かっとばしたいときは",
			"爽快モードで",
			"遊んでみよう！",
		"",""},
	};
	//英語TIPS用
	string[,] tips_text_english = new string[,] {
		{
			"①Tips",
			"Don't over use",
			"the chalk! Try",
			"to Conserve the",
			"chalk as much",
			"as you can!"},
		{
			"②Tips",
			"More stars,",
			"the higher score.",
			"Collect more",
			"stars for higher",
			"score!"},
		{
			"③Tips",
			"Your top five",
			"score will be",
			"recorded.",
			"Check it out!",
		""},
		{
			"④Tips",
			"It speeds up",
			"as you travel",
			"more distance.",
			"Lets get use to",
			"the speed!"},
		{
			"⑤Tips",
			"Use the cannon",
			"to gain more",
			"distance.",
		"","" },
		{
			"⑥Tips",
			"Become invincible",
			"for a short Peri",
			"od of time after",
			"using feather or",
			"cannon."},
		{
			"⑦Tips",
			"Magnet item can",
			"help you get",
			"the stars you",
			"normally can't",
			"reach!"},
		{
			"⑧Tips",
			"You can find a",
			"flag at your",
			"Personal record",
			"point.",
		""},
		{
			"⑨Tips",
			"Turn On/Off",
			"the sound from",
			"setting option.",
		"","" },
		{
			"⑩Tips",
			"Check out the",
			"option on the",
			"top-left button",
			"if you're having",
			"problems."},
		{
			"⑪Tips",
			"Top speed also",
			"effects the",
			"score. Speed up",
			"and aim for high",
			"score!"},
		{
			"⑫Tips",
			"Check out the",
			"world ranking",
			"list.",
			"Master the use",
			"of chalk!"},
		{
			"⑬Tips",
			"If you want to ",
			"speeding, In Ex",
			"mode Let's play!",
			"Aim the fastest!",
		""},
	};
	
	// TIPS ベジェ移動用
	Bezier myBezier;
	float t;
	// 終点
	public GameObject	TipsPosition;
	// 移動終了判定
	bool move_end;
	/// <summary>
	/// Needs at least six TextMesh entries, one per table column; Start writes indices 0 to 5.
	/// </summary>
	public TextMesh[] text_text;
	// 表示言語
	private string language;
	public SoundManager sound_manager;
	public TitleBase title_base;
	
	void Start () {
		language = Application.systemLanguage.ToString ();
		
		// Picked once per Start, so the tip changes only when this object is created again.
		int num = Random.Range(0,TipsNum);
		
		// 6 is the column count of both tables.
		for (int i = 0; i < 6; i++) {
			// The color is set to opaque dark gray (0.2, 0.2, 0.2) whatever the language.
			text_text[i].renderer.material.color = new Color(0.2f, 0.2f, 0.2f, 1f);
			// Compares the SystemLanguage enum name, so every non-Japanese system, including ones
			// with no table of their own, gets the English text.
			if(language == "Japanese") {
				text_text[i].text = tips_text_japanese[num,i];
			}
			else {
				text_text[i].text = tips_text_english[num,i];
			}
		}
	}
	
	void Update () {
	}
}
