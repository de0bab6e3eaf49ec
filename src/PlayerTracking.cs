using UnityEngine;

public class PlayerTracking : MonoBehaviour
{
		public Player player;
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
				// The magnet area follows the player. It runs in Update, while the player moves in
				// FixedUpdate.
				gameObject.transform.position = player.gameObject.transform.position;
		}
}
