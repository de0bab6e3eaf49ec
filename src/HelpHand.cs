/*
 * Pins the object to the position it had at Start by writing that position back every frame,
 * overriding any other movement.
 */
using UnityEngine;

public class HelpHand : MonoBehaviour
{

    private tk2dSprite sprite;
    private Vector3 position;

    void Start()
    {
        sprite = this.gameObject.GetComponent<tk2dSprite>();
        this.position = this.gameObject.transform.position;
    }

    void Update()
    {
        this.gameObject.transform.position = this.position;
    }

}
