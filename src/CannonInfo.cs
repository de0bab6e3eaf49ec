using UnityEngine;

public class CannonInfo : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	// Starts hidden; the player shows it again through Pop(true) on boarding a cannon after the
	// game has started.
	Pop (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	/// <summary>
	/// Shows or hides the whole object. An inactive object also stops its own Update.
	/// </summary>
	public void Pop(bool flg)
	{
		if(flg){
			gameObject.SetActive(true);
		}else{
			gameObject.SetActive(false);
		}
	}
}
