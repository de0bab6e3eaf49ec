/*
 * Fills the WorldRankData rows from a ranking string held by the Android activity. While
 * SceneState is SCENE_WORLD_RANKING, Update shows the rows. Until SetRankingFlg is true it also
 * polls the activity each frame: when GetAccessFlg returns false, it parses GetRankingData.
 * TitleBase reads SetRankingFlg to decide whether to request another fetch.
 */
using UnityEngine;

// WORLD RANKING class
public class WorldRanking : MonoBehaviour {
	
	public WorldRankData[] rank_data_list;
	public TitleBase title_base;
	/// <summary>
	/// Becomes true after the first entry is parsed, which stops the polling here and the fetch
	/// request in TitleBase.
	/// </summary>
	public bool SetRankingFlg;
	private string language;
	
	void Start () {
		language = Application.systemLanguage.ToString ();
	}
	
	// ランキング表示、非表示設定
	// 表示時、プレイヤーに保存されたデータがなければローカルで取得した
	// 通信用ランクリストデータを渡す
	void Update () {
		if(title_base.SceneState == TitleBase.SCENE_WORLD_RANKING) {
			if(rank_data_list[0].gameObject.activeSelf == false) {
				for(int i=0;i<rank_data_list.Length;i++) {
					rank_data_list[i].gameObject.SetActive(true);
				}
			}
			if(SetRankingFlg == false && title_base.activity.Call<bool> ("GetAccessFlg") == false) {
				StartWorldRanking(title_base.activity.Call<string> ("GetRankingData"));
			}
		}else{
			if(rank_data_list[0].gameObject.activeSelf == true) {
				for(int i=0;i<rank_data_list.Length;i++) {
					rank_data_list[i].gameObject.SetActive(false);
				}
			}
		}
	}
	
	// ローカルで取得した通信用ランクリストデータをデータに整形して
	// テキスト表示
	void StartWorldRanking(string world_rank){
		
		// A null string leaves SetRankingFlg false, so the next frame polls again.
		if(world_rank == null) return;
		
		// Expected format: comma-separated entries, each "score name" separated by a single space;
		// an entry with no space, such as the empty one after a trailing comma, ends the list.
		string[] data_list = world_rank.Split (',');
		// Example: "1200 AAA,900 BBB," gives "1st AAA 1200pt" and "2nd BBB 900pt". The empty third
		// entry splits to one part and ends the loop. Only data[1] is shown as the name, so "900 B
		// C" shows "B". Parsing also stops when the rows run out.
		for(int r=0;r<data_list.Length;r++) {
			if(data_list[r] == null) break;
			if(r >= rank_data_list.Length)break;
			
			string rank = data_list[r];
			string[] data = rank.Split (' ');
			if(data.Length < 2) break;
			
			if(language == "Japanese") {
				rank_data_list[r].SetRankData((r+1)+"位",""+data[1],data[0]+"点");
			}
			else {
				string end="th";
				// r is zero-based, so r == 0 is 1st and r == 20 is 21st. r values 10 to 12 are not
				// listed, so they get th (11th, 12th, 13th). Beyond r == 192 every rank gets th.
				if(r==0 || r==20 || r==30 || r==40 || r==50 ||
					r==60 || r==70 || r==80 || r==90 ||r==100 ||
						r==120 || r==130 || r==140 || r==150 ||r==160 ||
							r==170 || r==180 || r==190) {end="st";}
				if(r==1 || r==21 || r==31 || r==41 || r==51 ||
					r==61 || r==71 || r==81 || r==91 ||r==101 ||
						r==121 || r==131 || r==141 || r==151 ||r==161 ||
							r==171 || r==181 || r==191) {end="nd";}
				if(r==2 || r==22 || r==32 || r==42 || r==52 ||
					r==62 || r==72 || r==82 || r==92 ||r==102 ||
						r==122 || r==132 || r==142 || r==152 ||r==162 ||
							r==172 || r==182 || r==192) {end="rd";}
				
				rank_data_list[r].SetRankData((r+1)+end,""+data[1],data[0]+"pt");
			}
			
			SetRankingFlg = true;
		}
	}
}
