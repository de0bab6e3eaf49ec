/*
 * Empty scene behaviour; its Start and Update hooks perform no work.
 */
using UnityEngine;
public class AchieveScene : MonoBehaviour {
    void Start () {		
	}	
	void Update () {
        
	}
}
