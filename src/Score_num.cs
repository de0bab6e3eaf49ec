/*
 * Resets Score to zero on start; FixedUpdate does nothing.
 */
using UnityEngine;

public class Score_num : MonoBehaviour
{
    public int Score;
    private int HighScore;
    void Start()
    {
        this.Score = 0;
    }
    void FixedUpdate()
    {
        
    }
}
