using UnityEngine;

/// <summary>
/// Has no behaviour yet and does nothing when attached.
/// </summary>
public class LongestFlag : MonoBehaviour {

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
		}
}
