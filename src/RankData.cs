/*
 * One local ranking row: SetRankData writes already-formatted rank, date and score strings
 * straight into its three TextMesh fields.
 */
using UnityEngine;

// RANK DATA class
public class RankData : MonoBehaviour {
	
	public TextMesh num_text;
	public TextMesh date_text;
	public TextMesh score_text;
	
	void Start () {
	
	}
	void Update () {
	
	}
	// ランキングの数字日付スコアセット
	public void SetRankData(string num, string date, string score){
		num_text.text = num;
		date_text.text = date;
		score_text.text = score;
	}
}
