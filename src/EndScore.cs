/*
 * Counts a displayed score up toward score by ten per physics step and draws it with five digit
 * objects, each given the material for its decimal place. The Ones object starts at this object's
 * position. Whenever the count first reaches a new power of ten, the new leading digit takes that
 * anchor and the lower digits shift 7 units right, so the number grows outward from the anchor.
 */
using UnityEngine;

public class EndScore : MonoBehaviour {

	public int combo;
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
	
	public GameObject Ones;
	public GameObject Tens;
	public GameObject Hundreds;
	public GameObject Thousands;
	public GameObject TenThousands;

	// Use this for initialization
	void Start () {
		score = 0;
		shown = 0;

		Ones.rigidbody.transform.position = rigidbody.transform.position;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (shown < score) {
 			shown += 10;

			// Each place is (shown / 10^k) % 10; for shown 1230 the five places are 0, 1, 2, 3, 0.
			// GetNumber leaves its pick in the Number field, which the next line reads.
			number = (shown / 10000) % 10;
			GetNumber(number);
			TenThousands.renderer.material = Number;

			number = (shown / 1000) % 10;
			GetNumber(number);
			Thousands.renderer.material = Number;

			number = (shown / 100) % 10;
			GetNumber(number);
			Hundreds.renderer.material = Number;

			number = (shown / 10) % 10;
			GetNumber(number);
			Tens.renderer.material = Number;

			number = shown % 10;
			GetNumber(number);
			Ones.renderer.material = Number;
			
			// shown moves in steps of 10 from 0, so it lands on 10, 100, 1000 and 10000 exactly
			// and each shift below runs once.
			if (shown == 10000) {
				TenThousands.rigidbody.transform.position = rigidbody.transform.position;
				
				Thousands.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
				Hundreds.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
				Tens.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
				Ones.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
			}
			
			if (shown == 1000) {
				Thousands.rigidbody.transform.position = rigidbody.transform.position;
				
				Hundreds.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
				Tens.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
				Ones.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
			}
			
			if (shown == 100) {
				Hundreds.rigidbody.transform.position = rigidbody.transform.position;
				
				Tens.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
				Ones.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
			}
			
			if (shown == 10) {
				Tens.rigidbody.transform.position = rigidbody.transform.position;
				Ones.rigidbody.transform.position += new Vector3(7.0f, 0, 0);
			}
			
			if (shown == 0) {
				Ones.rigidbody.transform.position = rigidbody.transform.position;
			}
		}
	}

	/// <summary>
	/// Sets Number to the material for a digit 0–9 and returns it; any other value leaves Number as
	/// it was.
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
