/*
 * Tracks one side's lives and shows each lost life as a mark. Other code lowers life. On each
 * physics step where shown still differs from it, the spawner drops one Batu copy, steps left and
 * plays a siren. Once shown reaches zero, it raises the game-over flag and stops the stop audio
 * source.
 */
using UnityEngine;

public class BatuSpwn : MonoBehaviour {
	public Result result;
	public Game_Over game_over;
	new private Rigidbody rigidbody;

	public int life;
	public int shown;

	public Rigidbody Batu;
    public SoundManager sound_manager;

    public AudioSource stop;

	// Use this for initialization
	void Start () {
		rigidbody = gameObject.GetComponent<Rigidbody>();
		life = 3;
		shown = 3;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// shown catches up by one per step, so a drop from 3 to 1 spawns two marks over two steps.
		if (shown != life  && life >= 0 && !game_over.flg) {
			shown -= 1;

			Rigidbody new_batu =
			    Instantiate(Batu, transform.position, Batu.rigidbody.rotation) as Rigidbody;

			if (Define.GAME_MODE == 3)
			{
				rigidbody.transform.position -= new Vector3(6.0f, 0, 0);
			}

			else
			{
				rigidbody.transform.position -= new Vector3(8.0f, 0, 0);
			}

			if (life == 2 || life == 1) {
    	        sound_manager.PlayOneShot(SoundManager.SIREN);
  	 		}	

    	    if (life == 0) {
    	        sound_manager.PlayOneShot(SoundManager.SE_SIREN3);            
    	    }
		}

		if (shown == 0) {
			game_over.flg = true;
			stop.Stop();
		}
	}

    public void OneDown(int i) {
		life = i;
	} 
}
