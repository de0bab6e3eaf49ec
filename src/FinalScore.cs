/*
 * Shows the final score as a seven-digit counter that climbs toward the score held by numbers, or
 * toward the sum of the left and right Numbers in mode 3. Every physics step it re-reads the
 * source score, advances shown and gives each of the seven digit objects the material for its
 * decimal place. It then lays the digits out from this object's position: the leading nonzero
 * place sits at the anchor and each lower place follows 7 units to the right.
 */
using UnityEngine;

public class FinalScore : MonoBehaviour {

	public Numbers numbers;
	public Numbers numbersR;
	public Numbers numbersL;

	public int score;
	public int shown;
	public Material Number;
	public int number;
	

	public Material Zero;
	
	public Material One;
	
	public Material Two;
	
	public Material Three;
	
	public Material Four;
	
	public Material Five;
	
	public Material Six;
	
	public Material Seven;
	
	public Material Eight;
	
	public Material Nine;
	
	public GameObject F_Ones;
	public GameObject F_Tens;
	public GameObject F_Hundreds;
	public GameObject F_Thousands;
	public GameObject F_TenThousands;
	public GameObject F_HundredThousands;
	public GameObject F_Million;

	// Use this for initialization
	void Start () {
		score = 0;
		shown = 0;

		// The Ones digit stays at this anchor while shown is 1–9, since no layout branch below
		// handles that range.
		F_Ones.transform.position = rigidbody.transform.position;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (Define.GAME_MODE == 3)
		{
			score = numbersL.score + numbersR.score;
		}

		else
		{
			score = numbers.score;
		}

		// Both values are capped at 9,999,999, the largest number the seven digit objects can
		// show.
		if (score >= 9999999)score = 9999999;
		if (shown >= 9999999)shown = 9999999;
		// shown only ever rises, so if the source score drops below it the display keeps the
		// higher value.
		if (shown < score) {
			// Counts in steps of 100 while the gap is at least 100, then in steps of 10 that stop at
			// the score. For example, a score of 250 is shown as 100, 200, 210, 220, 230, 240, 250.
			if(shown <= score - 100){
				shown += 100;
			}

			else{
				shown = Mathf.Min(shown + 10, score);
			}


		}
		
		// Digits are refreshed every step, not only while counting. For shown 12,340 the places
		// from millions down are 0, 0, 1, 2, 3, 4, 0.
		number = (shown / 1000000) % 10;
		GetNumber(number);
		F_Million.renderer.material = Number;

		number = (shown / 100000) % 10;
		GetNumber(number);
		F_HundredThousands.renderer.material = Number;
		
		number = (shown / 10000) % 10;
		GetNumber(number);
		F_TenThousands.renderer.material = Number;

		number = (shown / 1000) % 10;
		GetNumber(number);
		F_Thousands.renderer.material = Number;
		
		number = (shown / 100) % 10;
		GetNumber(number);
		F_Hundreds.renderer.material = Number;
		
		number = (shown / 10) % 10;
		GetNumber(number);
		F_Tens.renderer.material = Number;
		
		number = shown % 10;
		GetNumber(number);
		F_Ones.renderer.material = Number;
		
		// Only the leading place and the places below it are repositioned; higher places keep
		// their last position. For shown 12,340 the ten-thousands branch puts TenThousands at the
		// anchor and Ones 28 units right.
		if (shown >= 1000000) {
			F_Million.transform.position = rigidbody.transform.position;
			F_HundredThousands.transform.position = rigidbody.transform.position + new Vector3(7.0f, 0, 0);	
			F_TenThousands.transform.position = rigidbody.transform.position + new Vector3(14.0f, 0, 0);
				
			F_Thousands.transform.position = rigidbody.transform.position + new Vector3(21.0f, 0, 0);
			F_Hundreds.transform.position = rigidbody.transform.position + new Vector3(28.0f, 0, 0);
			F_Tens.transform.position = rigidbody.transform.position + new Vector3(35.0f, 0, 0);
			F_Ones.transform.position = rigidbody.transform.position + new Vector3(42.0f, 0, 0);
		}

		else if (shown >= 100000) {
			F_HundredThousands.transform.position = rigidbody.transform.position;	
			F_TenThousands.transform.position = rigidbody.transform.position + new Vector3(7.0f, 0, 0);
			
			F_Thousands.transform.position = rigidbody.transform.position + new Vector3(14.0f, 0, 0);
			F_Hundreds.transform.position = rigidbody.transform.position + new Vector3(21.0f, 0, 0);
			F_Tens.transform.position = rigidbody.transform.position + new Vector3(28.0f, 0, 0);
			F_Ones.transform.position = rigidbody.transform.position + new Vector3(35.0f, 0, 0);
		}
		
		else if (shown >= 10000) {
			F_TenThousands.transform.position = rigidbody.transform.position;
							
			F_Thousands.transform.position = rigidbody.transform.position + new Vector3(7.0f, 0, 0);
			F_Hundreds.transform.position = rigidbody.transform.position + new Vector3(14.0f, 0, 0);
			F_Tens.transform.position = rigidbody.transform.position + new Vector3(21.0f, 0, 0);
			F_Ones.transform.position = rigidbody.transform.position + new Vector3(28.0f, 0, 0);
		}
		
		else if (shown >= 1000) {
			F_Thousands.transform.position = rigidbody.transform.position;
			
			F_Hundreds.transform.position = rigidbody.transform.position + new Vector3(7.0f, 0, 0);
			F_Tens.transform.position = rigidbody.transform.position + new Vector3(14.0f, 0, 0);
			F_Ones.transform.position = rigidbody.transform.position + new Vector3(21.0f, 0, 0);
		}
		
		else if (shown >= 100) {
			F_Hundreds.transform.position = rigidbody.transform.position;
			
			F_Tens.transform.position = rigidbody.transform.position + new Vector3(7.0f, 0, 0);
			F_Ones.transform.position = rigidbody.transform.position + new Vector3(14.0f, 0, 0);
		}
		
		else if (shown >= 10) {
			F_Tens.transform.position = rigidbody.transform.position;

			F_Ones.transform.position = rigidbody.transform.position + new Vector3(7.0f, 0, 0);
		}
		
		else if (shown == 0) {
			F_Ones.transform.position = rigidbody.transform.position;
		}
	}	

	/// <summary>
	/// Returns the digit's material and also stores it in Number, the field the callers read; a
	/// value outside 0–9 leaves Number unchanged.
	/// </summary>
	Material GetNumber(int number) {
		if (number == 0)Number = Zero ;
		
		if (number == 1) Number = One;
		
		if (number == 2) Number = Two;
		
		if (number == 3) Number = Three;
		
		if (number == 4) Number = Four;
		
		if (number == 5) Number = Five;
		
		if (number == 6) Number = Six;
		
		if (number == 7) Number = Seven;
		
		if (number == 8) Number = Eight;
		
		if (number == 9) Number = Nine;
		
		return Number;
	}
}
