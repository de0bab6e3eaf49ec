/*
 * Runs an enemy spawner. Each fixed step its y position jitters randomly within a clamped band,
 * and every spawn_timer steps it instantiates one of five enemy bodies at its current position.
 * The spawn interval shrinks as score rises, with a separate table for each GAME_MODE. Spawn
 * limits streaks of the same kind, and in SpcialMode the enemies fly right. Setting tk stops the
 * AudioSource named stop.
 */
using UnityEngine;

public class EnemyManager : MonoBehaviour {

	public Game_Over game_over;

	Rigidbody rigidbody;
	MeshRenderer mesh;
	BoxCollider box_collider;
	public Numbers numbers; 
	public Numbers numbersR; 
	public Numbers numbersL; 
	public int count;
	public int count2;
	public Rigidbody heri_closs;
	public Rigidbody heri_meisai;
	public Rigidbody jet_blue;
	public Rigidbody jet_glay;
	public Rigidbody jet_stels;
	public Rigidbody cloud;
	public bool random;
	public int r,l;
	int time;
	public int spawn_timer;
	public Rigidbody clone;
	private Vector3 pos_now;
	private Vector3 pos_spn;
	public float upper;
	public float lower;
	public float middle;
	public bool tk;
	public AudioSource stop;
	public bool SpcialMode;
	int direction;
	public bool coop;
	int total;

	// Use this for initialization
	void Start () {
		rigidbody = gameObject.GetComponent<Rigidbody> ();
		if (SpcialMode) {
			// Starting at −70 delays a special manager's first spawn. With spawn_timer at 250,
			// that first spawn comes after 320 steps.
			time = -70;
		} else {
			time = 0;
		}
		l = 0;
		count = 0;
		tk = false;
		random = true;
		spawn_timer = 250;
		pos_now = rigidbody.position;
		pos_spn = pos_now;
		lower = -62.5f;
		middle = -80f;
		upper = -95f;
	}

	void FixedUpdate () {
		// && binds tighter than ||, so a normal manager runs in every mode, while a special one
		// runs only in modes 2 and 3.
		if ((Define.GAME_MODE == 3 || Define.GAME_MODE == 2) && SpcialMode || !SpcialMode) {
			// The integer range is −10 to 9, so the jitter averages −0.5 per step.
			r = Random.Range (-10, 10);
			time ++;
			pos_spn.y += r;
			// middle keeps the unclamped value, so Spawn can see a height beyond the −95 to −62.5
			// band.
			middle = pos_spn.y;
			// upper is numerically smaller than lower, so the band runs from −95 to −62.5.
			if (pos_spn.y <= upper) {
				pos_spn.y = upper;
			}
			if (pos_spn.y >= lower) {
				pos_spn.y = lower;
			}
			
			rigidbody.transform.position = pos_spn;
			
			// Spawning requires timeScale to be exactly 1. time resets even when the game is over,
			// so no spawns pile up for later.
			if (time >= spawn_timer && Time.timeScale == 1) {
				if(!game_over.Over){
					Spawn ();
				}
				time = 0;
			}
			
			if (Define.GAME_MODE == 0) {
				spawn_timer = 250;
				// The thresholds are checked in ascending order, and the last one that passes
				// wins. For example, score 5000 passes 4000 but fails 6000, giving 150.
				if (numbers.score >= 1000) {
					spawn_timer = 200;
				}
				if (numbers.score >= 2000) {
					spawn_timer = 180;
				}
				if (numbers.score >= 4000) {
					spawn_timer = 150;
				}
				if (numbers.score >= 6000) {
					spawn_timer = 120;
				}
				if (numbers.score >= 8000) {
					spawn_timer = 90;
				}
				if (numbers.score >= 10000) {
					spawn_timer = 80;
				}
				if (numbers.score >= 15000) {
					spawn_timer = 70;
				}
			}
			
			if (Define.GAME_MODE == 1) {
				spawn_timer = 100;
				if (numbers.score >= 2000) {
					spawn_timer = 90;
				}
				if (numbers.score >= 4000) {
					spawn_timer = 80;
				}
				if (numbers.score >= 6000) {
					spawn_timer = 70;
				}
			}
			if (Define.GAME_MODE == 2) {
				spawn_timer = 140;
				if (numbers.score >= 2000) {
					spawn_timer = 130;
				}
				if (numbers.score >= 4000) {
					spawn_timer = 120;
				}
				if (numbers.score >= 6000) {
					spawn_timer = 110;
				}
				if (numbers.score >= 8000) {
					spawn_timer = 100;
				}
			}
			if (Define.GAME_MODE == 3) {
				// In mode 3 the interval follows the combined score of both sides instead of
				// numbers.score.
				total = numbersL.score + numbersR.score;
				spawn_timer = 140;
				if (total >= 2000) {
					spawn_timer = 130;
				}
				if (total >= 4000) {
					spawn_timer = 120;
				}
				if (total >= 6000) {
					spawn_timer = 110;
				}
				if (total >= 8000) {
					spawn_timer = 100;
				}
				coop = true;
			}
			if (tk) {
				stop.Stop ();
			}
		}
	}
	
	/// <summary>
	/// Picks a kind r from 0 to 4, or always 0 when random is false. The kind decides the prefab,
	/// the direction setup and the speed.
	/// </summary>
	void Spawn(){
		if (random) {
			r = Random.Range (0,5);
		} else {
			r = 0;
		}
		if (Define.GAME_MODE == 2 || Define.GAME_MODE == 3) {
			// count rises with each kind-0 spawn, and Heri_closs lowers it when an enemy touches a
			// non-bullet collider while alive. count2 counts other kinds in a row and resets on
			// kind 0. The second check runs after the first, so with count = 3 and count2 = 6, r
			// goes from 0 to 1 and then back to 0.
			if (r == 0 && count >= 3) {
				r = 1;
				Debug.Log(" r == 0 && count >=4 ");
			}
			if (r > 0 && count2 >= 6) {
				r = 0;
				Debug.Log(" r > 0 && count2 >= 3 ");
			}
		} else {
			if (r == 0 && count >= 5) {
				r = 1;
				Debug.Log(" r == 0 && count >=4 ");
			}
			if (r > 0 && count2 >= 5) {
				r = 0;
				Debug.Log(" r > 0 && count2 >= 3 ");
			}
		}
		// Kind 0 is not spawned when the last unclamped height is at or beyond −87.5 toward the
		// upper edge.
		if (r == 0 && middle <= -87.5f) {
			r = 1;
		}

		if (r == 0) {			//heri
			clone = heri_closs;
		} else if (r == 1) {	//heri_meisai
			clone = heri_meisai;
		} else if (r == 2) {	//jet_blue
			clone = jet_blue;
		} else if (r == 3) {	//jet_glay
			clone = jet_glay;
		} else if (r == 4) {	//jet_stels
			clone = jet_stels;
		}

		Rigidbody clone2 = (Rigidbody)Instantiate (clone, transform.position, transform.rotation);
		// Every kind takes heri_closs's rotation, whichever prefab was used.
		clone2.gameObject.rigidbody.rotation = heri_closs.gameObject.rigidbody.rotation;
		if (SpcialMode) {
			// GoRight runs right after Instantiate and before the clone's Start, so each enemy
			// knows its direction when Start chooses its materials.
			if (r == 0) {
				clone2.GetComponent<Heri_closs>().GoRight();
			}
			if (r == 1) {
				clone2.GetComponent<Heri_meisai>().GoRight();
			}
			if (r == 2) {
				clone2.GetComponent<Jet_blue>().GoRight();
			}
			if (r == 3) {
				clone2.GetComponent<Jet_glay>().GoRight();
			}
			if (r == 4) {
				clone2.GetComponent<Jet_stels>().GoRight();
			}
			direction = -1;
		} else {
			direction = 1;
		}



		// Kind 0 moves at 9 units per second, kind 2 at 15, and the rest at 10. Negating direction
		// makes special spawns travel toward +x.
		if (r == 0) {
			clone2.velocity = new Vector3(-9f*direction, 0, 0);
			count++;
			count2 = 0;
		} else if (r == 2) {
			clone2.velocity = new Vector3(-15f*direction, 0, 0);
			count2++;
		} else {
			clone2.velocity = new Vector3(-10f*direction, 0, 0);
			count2++;
		}
		}

}
