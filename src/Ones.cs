/*
 * Holds a Numbers reference; its Start and FixedUpdate are empty.
 */
using UnityEngine;

public class Ones : MonoBehaviour
{
    public Numbers numbers;

	void Start () 
    {
	
	}
    void FixedUpdate()
    {
        
    }
}
