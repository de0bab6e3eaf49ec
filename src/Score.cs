/*
 * Tracks star, big star and score counts. Each frame, the shown star counts climb by one toward
 * the real values and are labelled for Japanese or other systems. AddScore adds one to the count
 * named by its string and clamps it to 0 through 99999999.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	public int star;
	private int disp_star;
	public TextMesh star_mesh;	

	public int bigstar;
	private int disp_bigstar;
	public TextMesh bigstar_mesh;	

	public int score;
	private int disp_score;

	private string language;
	// Use this for initialization
	void Start () {
		language = Application.systemLanguage.ToString();
	}

	// Update is called once per frame
	void Update () {
		// Example: star going from 3 to 6 shows 4, 5 and 6 over three frames, while a drop snaps
		// at once.
		if(disp_star < star){
			disp_star ++;
		}else{
			disp_star = star;
		}

		if(disp_bigstar < bigstar){
			disp_bigstar ++;
		}else{
			disp_bigstar = bigstar;
		}

		if(language == "Japanese") {
			star_mesh.text = disp_star + "個";
			bigstar_mesh.text = disp_bigstar + "個";
		}else{
			star_mesh.text = disp_star + "pt";
			bigstar_mesh.text = disp_bigstar + "pt";
		}

	}
	/// <summary>
	/// Names other than the three checked below change nothing.
	/// </summary>
	public void AddScore (string num){
		if(num == "Star"){
			star += 1;
			if(star < 0) star = 0;
			if(star > 99999999) star = 99999999;
		}
		if(num == "BigStar"){
			bigstar += 1;
			if(bigstar < 0) bigstar = 0;
			if(bigstar > 99999999) bigstar = 99999999;
		}
		if(num == "Score"){
			score +=  1;
			if(score < 0) score = 0;
			if(score > 99999999) score = 99999999;
		}
	}
}
