/*
 * Draws a second score of up to five digits. FixedUpdate caps score and shown at 99999 and steps
 * shown 10 toward score. It turns each place into a digit material through GetNumber and the
 * shared Number field. It then lines the digits up from this object's rigidbody position: about 3
 * units apart when Define.GAME_MODE is 3 and 7 apart in other modes.
 */
using UnityEngine;

public class Numbers2P : MonoBehaviour
{
    public int combo;
    public int score; //得点
    /// <summary>
    /// Value currently drawn; it catches up to score 10 per fixed step.
    /// </summary>
    public int shown;
    /// <summary>
    /// Scratch material set by GetNumber and shared by every digit assignment in FixedUpdate.
    /// </summary>
    public Material Number;
    public int number;
    public Material Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine;
    public GameObject Ones;
    public GameObject Tens;
    public GameObject Hundreds;
    public GameObject Thousands, TenThousands;

    /// <summary>
    /// Starts both counters at 0 and puts Ones at the anchor; the Ones object needs a Rigidbody for
    /// that line.
    /// </summary>
    void Start()
    {
        score = 0;
        this.shown = 0;
        Ones.rigidbody.transform.position = rigidbody.transform.position;
    }
    void FixedUpdate()
    {
        // Caps both at 99999, the largest value the five places can hold.
        if (score >= 99999)
        {
            score = 99999;
        }
        if (shown >= 99999)
        {
            this.shown = 99999;
        }
        // Adds 10 per fixed step. The last step stops at the score, so 255 ends at 255, not 260,
        // and shown never passes the clamp.
        if (shown < score)
        {
            this.shown = Mathf.Min(this.shown + 10, score);
        }
        // For 4,082 this gives ten-thousands 0, thousands 4, hundreds 0, tens 8 and ones 2. Each
        // material is copied just after its GetNumber call, before the next call overwrites
        // Number.
        this.number = (this.shown/10000) % 10; //万の位
        GetNumber(number);
        TenThousands.renderer.material = Number;
        this.number = (this.shown / 1000) % 10; //千の位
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
        // Mode 3 packs digits about 3 units apart. The tests run from the largest place down, so
        // for 4,082 in mode 3 Thousands sits at the anchor and Ones at +9.
        if (Define.GAME_MODE == 3)
        {
            if (this.shown >= 10000)
            {
                TenThousands.transform.position = rigidbody.transform.position;
                Thousands.transform.position = rigidbody.transform.position + new Vector3(3, 0, 0);
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(6, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(9, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(11, 0, 0);
            }
            else if (this.shown >= 1000)
            {
                Thousands.transform.position = rigidbody.transform.position;
                Hundreds.transform.position = rigidbody.transform.position + new Vector3(3, 0, 0);
                Tens.transform.position = rigidbody.transform.position + new Vector3(6, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(9, 0, 0);
            }
            else if (this.shown >= 100)
            {
                Hundreds.transform.position = rigidbody.transform.position;
                Tens.transform.position = rigidbody.transform.position + new Vector3(3, 0, 0);
                Ones.transform.position = rigidbody.transform.position + new Vector3(6, 0, 0);
            }
            else if (this.shown >= 10)
            {
                Tens.transform.position = rigidbody.transform.position;
                Ones.transform.position = rigidbody.transform.position + new Vector3(3, 0, 0);
            }
            else if (this.shown == 0)
            {
                // Zero shows just Ones, at the anchor.
                Ones.transform.position = rigidbody.transform.position;
            }
        }
        else
        {
            // Seven-unit spacing: 4,082 here puts Thousands at the anchor, Hundreds at +7, Tens at
            // +14 and Ones at +21.
            if (this.shown >= 10000)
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
    /// Stores in Number, and returns, the material for a digit from 0 to 9. Other values match no
    /// test and keep the last material.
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
