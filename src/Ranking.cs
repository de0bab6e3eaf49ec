/*
 * Keeps the five best local scores in PlayerPrefs as strings under RankingScore1-5 and
 * RankingDate1-5. StartRanking reads them into five RankData rows with Japanese or English rank
 * and score suffixes, and Update shows those rows only while TitleBase.SceneState is
 * SCENE_RANKING. The static NewRanking merges a new score into the stored table but does not touch
 * the rows. StartRanking runs once from Start, so rows show the stored values as of that moment.
 */
using UnityEngine;
using System.Collections.Generic;

// RANKING class
public class Ranking : MonoBehaviour {
	
	public TitleBase title_base;
	
	/// <summary>
	/// Must hold at least five rows, because StartRanking indexes 0 to 4 directly.
	/// </summary>
	public RankData[] rank_data_list;
	//ランキング定義
	static string[] rank_score_define = {"RankingScore1","RankingScore2","RankingScore3","RankingScore4","RankingScore5"};
	/// <summary>
	/// Parallel key tables where index i in both is rank i+1; their length, 5, sets how many
	/// entries NewRanking loads and writes back.
	/// </summary>
	static string[] rank_date_define = {"RankingDate1","RankingDate2","RankingDate3","RankingDate4","RankingDate5"};
	
	private string language;
	
	void Start () {
		language = Application.systemLanguage.ToString ();
		// language must be set first, because StartRanking picks the suffixes from it.
		StartRanking();
	}
	
	// ランキング表示、非表示設定
	void Update () {
		if(title_base.SceneState == TitleBase.SCENE_RANKING) {
			// Only the first row's active state is checked as a stand for all rows, so SetActive
			// runs once per scene change instead of every frame.
			if(rank_data_list[0].gameObject.activeSelf == false) {
				for(int i=0;i<rank_data_list.Length;i++) {
					rank_data_list[i].gameObject.SetActive(true);
				}
			}
		}else{
			if(rank_data_list[0].gameObject.activeSelf == true) {
				for(int i=0;i<rank_data_list.Length;i++) {
					rank_data_list[i].gameObject.SetActive(false);
				}
			}
		}
	}
	
	// プレイヤーに保存されたランキングデータの設定
	public void StartRanking(){
		
		if(language == "Japanese") {
			rank_data_list[0].SetRankData((0+1)+"位",PlayerPrefs.GetString("RankingDate1","ーーーーーーー"), PlayerPrefs.GetString("RankingScore1","0")+"点");
			rank_data_list[1].SetRankData((1+1)+"位",PlayerPrefs.GetString("RankingDate2","ーーーーーーー"), PlayerPrefs.GetString("RankingScore2","0")+"点");
			rank_data_list[2].SetRankData((2+1)+"位",PlayerPrefs.GetString("RankingDate3","ーーーーーーー"), PlayerPrefs.GetString("RankingScore3","0")+"点");
			rank_data_list[3].SetRankData((3+1)+"位",PlayerPrefs.GetString("RankingDate4","ーーーーーーー"), PlayerPrefs.GetString("RankingScore4","0")+"点");
			rank_data_list[4].SetRankData((4+1)+"位",PlayerPrefs.GetString("RankingDate5","ーーーーーーー"), PlayerPrefs.GetString("RankingScore5","0")+"点");
		}
		else {
			rank_data_list[0].SetRankData((0+1)+"st",PlayerPrefs.GetString("RankingDate1","ーーーーーーー"), PlayerPrefs.GetString("RankingScore1","0")+"pt");
			rank_data_list[1].SetRankData((1+1)+"nd",PlayerPrefs.GetString("RankingDate2","ーーーーーーー"), PlayerPrefs.GetString ("RankingScore2","0")+"pt");
			rank_data_list[2].SetRankData((2+1)+"rd",PlayerPrefs.GetString("RankingDate3","ーーーーーーー"), PlayerPrefs.GetString("RankingScore3","0")+"pt");
			rank_data_list[3].SetRankData((3+1)+"th",PlayerPrefs.GetString("RankingDate4","ーーーーーーー"), PlayerPrefs.GetString("RankingScore4","0")+"pt");
			rank_data_list[4].SetRankData((4+1)+"th",PlayerPrefs.GetString("RankingDate5","ーーーーーーー"), PlayerPrefs.GetString("RankingScore5","0")+"pt");
		}
	}
	
	// プレイヤーに保存されたランキングデータの更新
	public static void NewRanking(int score) {
		bool save = false;
		List<int> score_set = new List<int>();
		List<string> date_set = new List<string>();
		
		for(int i=0;i<rank_score_define.Length;i++) {
			// int.Parse throws a FormatException if a stored score is not an integer string.
			score_set.Add(int.Parse(PlayerPrefs.GetString (rank_score_define[i],"0")));
			date_set.Add(PlayerPrefs.GetString(rank_date_define[i],"ーーーーーーー"));
		}
		// The new score goes above the first stored score it strictly beats, so ties rank below
		// older entries. Example: stored 100,80,80,50,0 and score 80 inserts at index 3, giving
		// 100,80,80,80,50,0.
		for(int i=0;i<rank_score_define.Length;i++) {
			if(score > int.Parse(PlayerPrefs.GetString (rank_score_define[i],"0"))) {
				score_set.Insert(i,score);
				// In a .NET custom format the "/" is the current culture's date separator.
				date_set.Insert(i,System.DateTime.Now.ToString(@"yyyy/MM/dd"));
				save = true;
				break;
			}
		}
		// If the score beats none of the five, nothing is written. Otherwise the first five of the
		// six-item lists are saved and the old fifth entry is dropped.
		if(save) {
			for(int i=0;i<rank_score_define.Length;i++) {
				PlayerPrefs.SetString(rank_score_define[i],""+score_set[i]);
				PlayerPrefs.SetString(rank_date_define[i],date_set[i]);
			}
		}
	}
}
