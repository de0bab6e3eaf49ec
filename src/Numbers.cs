/*
 * Draws a live score of up to seven digits by swapping the material on each digit object. Other
 * code raises score. Every FixedUpdate caps it, moves shown 10 closer to it, and splits shown into
 * places, using GetNumber and the shared Number field to pick each digit's material. It then lines
 * the digits up from this object's rigidbody position. The gap between digits is 5 units when
 * Define.GAME_MODE is 3 and 7 units otherwise. In every layout the leading digit sits at the
 * anchor and the lower places follow to the right.
 */
using UnityEngine;

public class Numbers : MonoBehaviour 
{
    public int combo;
    public int score; //得点
    /// <summary>
    /// Value currently drawn; it lags behind score and catches up 10 per fixed step.
    /// </summary>
    public int shown;
    /// <summary>
    /// Set by GetNumber and copied to a digit renderer right after each call.
    /// </summary>
    public Material Number;
    public int number;
    public Material Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine;
    /// <summary>
    /// Digit objects, one per place. Each needs a renderer for its material and is placed along x
    /// relative to this object's rigidbody.
    /// </summary>
    public GameObject Ones;
    public GameObject Tens;
    public GameObject Hundreds;
    public GameObject Thousands, TenThousands, HundredThousands;
    public GameObject Million;

    void Start()
    {
        // Starts both counters at 0, so a new run draws from zero.
        score = 0;
        this.shown = 0;
        // Reaches the Ones transform through its Rigidbody, so that object needs one for this line
        // to work. Putting Ones at the anchor matches the layout FixedUpdate uses for zero.
        Ones.rigidbody.transform.position = rigidbody.transform.position;
    }
    void FixedUpdate()
    {
        // Caps both at 9999999, the largest value the seven places can hold.
        if (score >= 9999999)
        {
            score = 9999999;
        }
        if (shown >= 9999999)
        {
            this.shown = 9999999;
        }
        // Adds a fixed 10 per physics step, so the count speed does not depend on frame rate.
        // Large gains take time to show: 1000 points needs 100 steps. The last step stops at the
        // score, so shown never passes it or the clamp.
        if (shown < score)
        {
            this.shown = Mathf.Min(this.shown + 10, score);
        }
        // Integer division followed by modulo 10 picks out each place. For 12,345 this gives 0, 0,
        // 1, 2, 3, 4, 5 from millions down to ones.
        this.number = (this.shown / 1000000) % 10;
        GetNumber(number);
        // Each assignment must follow its own GetNumber call, because the next call overwrites
        // Number.
        Million.renderer.material = Number;
        this.number = (this.shown / 100000) % 10;
        GetNumber(number);
        HundredThousands.renderer.material = Number;
        this.number = (this.shown/10000)%10; //一万の位
        GetNumber(number);
        TenThousands.renderer.material = Number;
        this.number = (this.shown/1000)%10; //千の位
        GetNumber(number);
        Thousands.renderer.material = Number;
        this.number = (this.shown/100)%10; //百の位
        GetNumber(number);
        Hundreds.renderer.material = Number;
        this.number = (this.shown/10)%10; //十の位
        GetNumber(number);
        Tens.renderer.material = Number;
        this.number = (this.shown)%10; //一の位
        GetNumber(number);
        Ones.renderer.material = Number;
        // Mode 3 spaces digits 5 units apart, and every other mode uses 7. The branches test from
        // the largest place down, so the first match is the leading digit. For 12,345 in mode 3,
        // TenThousands sits at the anchor and Ones at +20; in other modes Ones lands at +28.
        if (Define.GAME_MODE == 3)
        {
            if (this.shown >= 1000000)
            {
                Million.transform.position = rigidbody.transform.position;
                HundredThousands.transform.position = rigidbody.transform.position + new Vector3(5, 0, 0);
                TenThousands.transform.position = rigidbody.transform.position + new Vector3(10, 0, 0);
                Thousands.transform.position = rigidbody.transform.position + new Vector3(15, 0, 0);
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(20, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(25, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(30, 0, 0);
            }
            else if (this.shown >= 100000)
            {
                HundredThousands.transform.position = rigidbody.transform.position;
                TenThousands.transform.position = rigidbody.transform.position + new Vector3(5, 0, 0);
                Thousands.transform.position = rigidbody.transform.position + new Vector3(10, 0, 0);
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(15, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(20, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(25, 0, 0);
            }
            else if (this.shown >= 10000)
            {
                TenThousands.transform.position = rigidbody.transform.position;
                Thousands.transform.position = rigidbody.transform.position + new Vector3(5, 0, 0);
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(10, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(15, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(20, 0, 0);
            }
            else if (this.shown >= 1000)
            {
                Thousands.transform.position = rigidbody.transform.position;
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(5, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(10, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(15, 0, 0);
            }
            else if (this.shown >= 100)
            {
                Hundreds.transform.position = rigidbody.transform.position;
                Tens.transform.position = rigidbody.transform.position + new Vector3(5, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(10, 0, 0);
            }
            else if (this.shown >= 10)
            {
                Tens.transform.position = rigidbody.transform.position;
                Ones.transform.position = rigidbody.transform.position + new Vector3(5, 0, 0);
            }
            else if (this.shown == 0)
            {
                // A zero score shows only Ones, at the anchor.
                Ones.transform.position = rigidbody.transform.position;
            }
        }
        else
        {
            // Same order of tests with a 7-unit gap. For 345, Hundreds sits at the anchor, Tens at
            // +7 and Ones at +14.
            if (this.shown >= 1000000)
            {
                Million.transform.position = rigidbody.transform.position;
                HundredThousands.transform.position = rigidbody.transform.position + new Vector3(7, 0, 0);
                TenThousands.transform.position = rigidbody.transform.position + new Vector3(14, 0, 0);
                Thousands.transform.position = rigidbody.transform.position + new Vector3(21, 0, 0);
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(28, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(35, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(42, 0, 0);
            }
            else if (this.shown >= 100000)
            {
                HundredThousands.transform.position = rigidbody.transform.position;
                TenThousands.transform.position = rigidbody.transform.position + new Vector3(7, 0, 0);
                Thousands.transform.position = rigidbody.transform.position + new Vector3(14, 0, 0);
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(21, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(28, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(35, 0, 0);
            }
            else if (this.shown >= 10000)
            {
                TenThousands.transform.position = rigidbody.transform.position;
                Thousands.transform.position = rigidbody.transform.position + new Vector3(7, 0, 0);
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(14, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(21, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(28, 0, 0);
            }
            else if (this.shown >= 1000)
            {
                Thousands.transform.position = rigidbody.transform.position;
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(7, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(14, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(21, 0, 0);
            }
            else if (this.shown >= 100)
            {
                Hundreds.transform.position = rigidbody.transform.position;
                Tens.transform.position = rigidbody.transform.position + new Vector3(7, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(14, 0, 0);
            }
            else if (this.shown >= 10)
            {
                Tens.transform.position = rigidbody.transform.position;
                Ones.transform.position = rigidbody.transform.position + new Vector3(7, 0, 0);
            }
            else if (this.shown == 0)
            {
                Ones.transform.position = rigidbody.transform.position;
            }
        }
    }
    /// <summary>
    /// Stores the material for a digit from 0 to 9 in Number and returns it; the callers here
    /// ignore the return and read Number. A value outside 0 to 9 leaves Number unchanged.
    /// </summary>
    Material GetNumber(int number)
    {
        if (number == 0)
        {
            Number = Zero;
        }
        if (number == 1)
        {
            Number = One;
        }
        if (number == 2)
        {
            Number = Two;
        }
        if (number == 3)
        {
            Number = Three;
        }
        if (number == 4)
        {
            Number = Four;
        }
        if (number == 5)
        {
            Number = Five;
        }
        if (number == 6)
        {
            Number = Six;
        }
        if (number == 7)
        {
            Number = Seven;
        }
        if (number == 8)
        {
            Number = Eight;
        }
        if (number == 9)
        {
            Number = Nine;
        }
        return Number;
    }
}
