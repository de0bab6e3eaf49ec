/*
 * Destroys any object with one of five enemy tags that enters this trigger and ignores all others;
 * Start and FixedUpdate do nothing.
 */
using UnityEngine;

public class KillBox : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
	}
	
	/// <summary>
	/// The tag tests are independent, but an object has one tag, so at most one Destroy runs per
	/// contact.
	/// </summary>
	void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "Heri_closs")
		{
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "Heri_meisai")
		{
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "Jet_blue")
		{
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "Jet_gley")
		{
			Destroy(collision.gameObject);
		}
		
		if (collision.gameObject.tag == "Jet_stels")
		{
			Destroy(collision.gameObject);
		}
	}
}
