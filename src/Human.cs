using UnityEngine;

public class Human : MonoBehaviour {
	public tk2dSprite human;
	
	/// <summary>
	/// Each Human keeps its own direction: Start sets it, and only its own turns flip it.
	/// </summary>
	private float vec_x = -0.7f;
	private Vector3 pos_base;
	// Use this for initialization
	void Start () {
		vec_x = -0.7f;
		pos_base = human.transform.position;
		// The patrol spans from 2 units right of the spawn point to 30 units left of that bound.
		pos_base.x += 2.0f;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		
		Vector3 pos = human.transform.position;
	
		// Reversing at the bound and flipping 180 degrees mirrors the sprite. It moves 0.7 units
		// per physics step.
		if(pos_base.x < pos.x || pos.x < pos_base.x-30.0f){
			vec_x *= -1;
			
			human.transform.Rotate(0.0f, 180.0f, 0.0f);
		}
		pos.x += vec_x;
		human.transform.position = pos;
	
	}
}
