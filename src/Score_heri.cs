/*
 * Pulses this object's size while a Numbers display is still counting up, then shrinks it back.
 */
using UnityEngine;

public class Score_heri : MonoBehaviour 
{
    public Numbers numbers;
    public float Scale;

    void Start()
    {
        this.Scale = 1f;
    }
    void FixedUpdate()
    {
        if (numbers.shown < numbers.score)
        {
            this.Scale += 0.01f;
        }
        else
        {
            this.Scale -= 0.01f;
        }
        if (Scale <= 1f)
        {
            Scale = 1f;
        }
        // Scale grows 0.01 per step while counting. Past 1.5 it drops to 1.2, so the pulse repeats
        // about every 30 steps.
        if (Scale >= 1.5f)
        {
            Scale = 1.2f;
        }
        gameObject.transform.localScale = new Vector3(1.5f * Scale, 1f, 0.5f * Scale);
    }
}
