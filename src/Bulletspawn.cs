/*
 * Copies its Rigidbody's position every physics step, so GetPos returns the point as of the most
 * recent FixedUpdate rather than the live position.
 */
using UnityEngine;

public class Bulletspawn : MonoBehaviour {
	Rigidbody rigidbody;
	public Vector3 spawn_pos;

	// Use this for initialization
	void Start () {
		rigidbody = gameObject.GetComponent<Rigidbody> ();
	}

	void FixedUpdate () {
		spawn_pos = rigidbody.position;
	}

	public Vector3 GetPos() {
		return spawn_pos; 
	}
}
