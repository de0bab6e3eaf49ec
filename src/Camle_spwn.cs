/*
 * Adds target figures when numbers.shown reaches 5000 and each further multiple of 5000 up to
 * 55000. camle_num is a stage counter, so each threshold fires only once and only in order. Each
 * stage moves CamleSpwn by a fixed offset from where the previous stage left it, then instantiates
 * CamleClone or CamleClone0 at that point. The z offset grows by 0.1 per stage.
 */
using UnityEngine;

public class Camle_spwn : MonoBehaviour {

	//標的用。illiandを複製して表示される。
	public Rigidbody CamleSpwn;
	public Numbers numbers;
	public int camle_num;	
	public Rigidbody CamleClone;
	public Rigidbody CamleClone0;
	public int count;

	void Start () {
		count = 0;
		camle_num = 0;
}

	//　不思議なことに、Updataはフレームレートんに依存してまちまちの動きに、
	// Fixedupdataはフレームレートに依存しない
	void FixedUpdate () {
		// These are equality tests. A stage fires only if shown equals its threshold during some
		// fixed step. If shown skips past a value, that stage and every later one never fire,
		// because camle_num stops advancing.
		if (numbers.shown == 5000 && camle_num == 0) {
			Instantiate (CamleClone,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num =1;
		}
		if (numbers.shown == 10000 && camle_num == 1) {
			// Offsets accumulate. After the stages at 10000 and 15000, x has moved +45 and then
			// −30, a net +15 from the first spawn point.
			CamleSpwn.position += new Vector3(45,-3,0.1f);
			Instantiate (CamleClone0,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
		}
		if (numbers.shown == 15000 && camle_num == 2) {
			CamleSpwn.position += new Vector3(-30,6,0.1f);
			Instantiate (CamleClone,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
			}
		if (numbers.shown == 20000 && camle_num == 3) {
			CamleSpwn.position += new Vector3(35,-3,0.1f);
			// At this stage and at 40000, the rotation comes from CamleClone0 instead of
			// CamleClone.
			Instantiate (CamleClone0,CamleSpwn.position,CamleClone0.rigidbody.rotation);
			camle_num ++;
			}
		if (numbers.shown == 25000 && camle_num == 4) {
			CamleSpwn.position += new Vector3(-60,2,0.1f);
			CamleClone.transform.localScale *= 0.5f;
			CamleClone0.transform.localScale *= 0.5f;
			Instantiate (CamleClone,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
		}

		if (numbers.shown == 30000 && camle_num == 5) {
			CamleSpwn.position += new Vector3(45,-3,0.1f);
			Instantiate (CamleClone0,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
		}
		if (numbers.shown == 35000 && camle_num == 6) {
			CamleSpwn.position += new Vector3(-30,6,0.1f);
			Instantiate (CamleClone,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
		}
		if (numbers.shown == 40000 && camle_num == 7) {
			CamleSpwn.position += new Vector3(35,-3,0.1f);
			Instantiate (CamleClone0,CamleSpwn.position,CamleClone0.rigidbody.rotation);
			camle_num ++;
		}
		if (numbers.shown == 45000 && camle_num == 8) {
			CamleClone.transform.localScale *= 0.5f;
			CamleClone0.transform.localScale *= 0.5f;
			CamleSpwn.position += new Vector3(-35,1,0.1f);
			Instantiate (CamleClone,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
		}
		
		if (numbers.shown == 50000 && camle_num == 9) {
			CamleSpwn.position += new Vector3(45,-3,0.1f);
			Instantiate (CamleClone0,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
		}
		if (numbers.shown == 55000 && camle_num == 10) {
			CamleSpwn.position += new Vector3(-30,6,0.1f);
			Instantiate (CamleClone,CamleSpwn.position,CamleClone.rigidbody.rotation);
			camle_num ++;
		}
	}
}
