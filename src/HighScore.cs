/*
 * Shows the saved best score for the current game mode as seven digit objects, and records a new
 * best when one is reached. Each digit object gets its picture by having its material swapped.
 * Start makes sure the three mode keys exist in PlayerPrefs, loads the best for Define.GAME_MODE
 * into shown, and draws it. Each FixedUpdate then saves finalscore.score as the best when it
 * reaches the saved one, counts shown up toward finalscore.score and redraws. Every digit goes
 * through GetNumber, which leaves the chosen material in the shared Number field; the caller
 * copies that field onto the digit's renderer straight after the call.
 */
using UnityEngine;

public class HighScore : MonoBehaviour
{
    /// <summary>
    /// Source of the run's total, read every fixed step and written to PlayerPrefs when it ties or
    /// beats the stored best.
    /// </summary>
    public FinalScore finalscore;
    /// <summary>
    /// Saved best for the mode, reread from PlayerPrefs each fixed step and capped at 9999999.
    /// </summary>
    public int score;
    /// <summary>
    /// Value currently drawn; it starts at the saved best and climbs toward finalscore.score.
    /// </summary>
    public int shown;
    /// <summary>
    /// Scratch slot that GetNumber writes; each digit assignment copies it right after the call, so
    /// the call and the copy must stay paired.
    /// </summary>
    public Material Number;
    public int number;
    public Material Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine;
    public GameObject H_Ones;
    public GameObject H_Tens;
    public GameObject H_Hundreds, H_Thousands, H_TenThousands, H_HundredThousands, H_Million;

    void Start()
    {
        // Creates any missing key with 0, so the GetInt calls below find a stored value even on
        // the very first launch.
        if (!PlayerPrefs.HasKey("HighScore_Normal"))
        {
            PlayerPrefs.SetInt("HighScore_Normal", 0);
        }
        if (!PlayerPrefs.HasKey("HighScore_Hard"))
        {
            PlayerPrefs.SetInt("HighScore_Hard", 0);
        }
        if (!PlayerPrefs.HasKey("HighScore_Special"))
        {
            PlayerPrefs.SetInt("HighScore_Special", 0);
        }
        // Modes 0, 1 and 2 each read their own key; any other mode leaves shown as it was.
        if (Define.GAME_MODE == 0)
        {
            this.shown = PlayerPrefs.GetInt("HighScore_Normal");
        }
        if (Define.GAME_MODE == 1)
        {
            this.shown = PlayerPrefs.GetInt("HighScore_Hard");
        }
        if (Define.GAME_MODE == 2)
        {
            this.shown = PlayerPrefs.GetInt("HighScore_Special");
        }
        // Splits shown into places by integer division and then modulo 10. For 345, millions
        // through thousands give 0, hundreds gives (345/100)%10 = 3, tens gives 4 and ones gives
        // 5.
        this.number = (this.shown / 1000000) % 10;
        GetNumber(number);
        // Each copy has to come before the next GetNumber call, because that call overwrites
        // Number.
        H_Million.renderer.material = Number;
        this.number = (this.shown / 100000) % 10;
        GetNumber(number);
        H_HundredThousands.renderer.material = Number;
        this.number = (this.shown / 10000) % 10;
        GetNumber(number);
        H_TenThousands.renderer.material = Number;
        this.number = (this.shown / 1000) % 10;
        GetNumber(number);
        H_Thousands.renderer.material = Number;
        this.number = (this.shown / 100) % 10;
        GetNumber(number);
        H_Hundreds.renderer.material = Number;
        this.number = (this.shown / 10) % 10;
        GetNumber(number);
        H_Tens.renderer.material = Number;
        this.number = (this.shown) % 10;
        GetNumber(number);
        H_Ones.renderer.material = Number;
        // Lays the digits 4 units apart along x, with the leading digit at this object's rigidbody
        // position, so the number starts at the anchor and grows to the right. For 345, Hundreds
        // sits at the anchor, Tens at +4 and Ones at +8. Places above the leading digit are not
        // moved here.
        if (this.shown == 0)
        {
            // A best of zero shows only the Ones digit, at the anchor.
            H_Ones.transform.position = rigidbody.transform.position;
        }
        else if (this.shown >= 10 && this.shown < 100)
        {
            H_Tens.transform.position = rigidbody.transform.position;
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
        }
        else if (this.shown >= 100 && this.shown < 1000)
        {
            H_Hundreds.transform.position = rigidbody.transform.position;
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
        }
        else if (this.shown >= 1000 && this.shown < 10000)
        {
            H_Thousands.transform.position = rigidbody.transform.position;
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
        }
        else if (this.shown >= 10000 && this.shown < 100000)
        {
            H_TenThousands.transform.position = rigidbody.transform.position;
            H_Thousands.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(16, 0, 0);
        }
        else if (this.shown >= 100000 && this.shown < 1000000)
        {
            H_HundredThousands.transform.position = rigidbody.transform.position;
            H_TenThousands.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Thousands.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(16, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(20, 0, 0);
        }
        else if (this.shown >= 1000000)
        {
            H_Million.transform.position = rigidbody.transform.position;
            H_HundredThousands.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_TenThousands.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Thousands.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(16, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(20, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(24, 0, 0);
        }
    }
    void FixedUpdate()
    {
        // Saves the total as the mode's best when it ties or beats the stored one, then reloads
        // the best into score. With a stored best of 500 and a total of 300, nothing is written
        // and score stays 500.
        if (Define.GAME_MODE == 0)
        {
            if (finalscore.score >= PlayerPrefs.GetInt("HighScore_Normal"))
            {
                PlayerPrefs.SetInt("HighScore_Normal", finalscore.score);
            }
            this.score = PlayerPrefs.GetInt("HighScore_Normal");
        }
        if (Define.GAME_MODE == 1)
        {
            if (finalscore.score >= PlayerPrefs.GetInt("HighScore_Hard"))
            {
                PlayerPrefs.SetInt("HighScore_Hard", finalscore.score);
            }
            this.score = PlayerPrefs.GetInt("HighScore_Hard");
        }
        if (Define.GAME_MODE == 2)
        {
            if (finalscore.score >= PlayerPrefs.GetInt("HighScore_Special"))
            {
                PlayerPrefs.SetInt("HighScore_Special", finalscore.score);
            }
            this.score = PlayerPrefs.GetInt("HighScore_Special");
        }
        // Caps both values at 9999999, the largest number the seven digit places can hold.
        if (this.score >= 9999999)
        {
            this.score = 9999999;
        }
        if (this.shown >= 9999999)
        {
            this.shown = 9999999;
        }
        // Counts up 100 per step while at least 100 behind, then 10 per step, stopping at the
        // total. For example, 0 toward 250 goes 100, 200, 210, 220, 230, 240, 250.
        if (this.shown < finalscore.score)
        {
            // Because shown starts at the saved best, a total below that best never starts the
            // count. A total above it counts up from the old best, not from zero.
            if (this.shown <= finalscore.score - 100)
            {
                this.shown += 100;
            }
            else
            {
                this.shown = Mathf.Min(this.shown + 10, finalscore.score);
            }
        }
        // Same digit split as in Start, repeated every step so the drawn digits follow shown as it
        // counts.
        this.number = (this.shown / 1000000) % 10;
        GetNumber(number);
        H_Million.renderer.material = Number;
        this.number = (this.shown / 100000) % 10;
        GetNumber(number);
        H_HundredThousands.renderer.material = Number;
        this.number = (this.shown / 10000) % 10;
        GetNumber(number);
        H_TenThousands.renderer.material = Number;
        this.number = (this.shown / 1000) % 10;
        GetNumber(number);
        H_Thousands.renderer.material = Number;
        this.number = (this.shown / 100) % 10;
        GetNumber(number);
        H_Hundreds.renderer.material = Number;
        this.number = (this.shown / 10) % 10;
        GetNumber(number);
        H_Tens.renderer.material = Number;
        this.number = (this.shown) % 10;
        GetNumber(number);
        H_Ones.renderer.material = Number;
        // Same 4-unit layout as Start, but tested from the largest place down so the first match
        // picks the leading digit. For example, 12000 falls to the >= 10000 branch, which puts
        // TenThousands at the anchor and Ones at +16.
        if (this.shown >= 1000000)
        {
            H_Million.transform.position = rigidbody.transform.position;
            H_HundredThousands.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_TenThousands.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Thousands.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(16, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(20, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(24, 0, 0);
        }
        else if (this.shown >= 100000)
        {
            H_HundredThousands.transform.position = rigidbody.transform.position;
            H_TenThousands.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Thousands.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(16, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(20, 0, 0);
        }
        else if (this.shown >= 10000)
        {
            H_TenThousands.transform.position = rigidbody.transform.position;
            H_Thousands.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(16, 0, 0);
        }
        else if (this.shown >= 1000)
        {
            H_Thousands.transform.position = rigidbody.transform.position;
            H_Hundreds.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(12, 0, 0);
        }
        else if (this.shown >= 100)
        {
            H_Hundreds.transform.position = rigidbody.transform.position;
            H_Tens.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(8, 0, 0);
        }
        else if (this.shown >= 10)
        {
            H_Tens.transform.position = rigidbody.transform.position;
            H_Ones.transform.position = rigidbody.transform.position + new Vector3(4, 0, 0);
        }
        else if (this.shown == 0)
        {
            H_Ones.transform.position = rigidbody.transform.position;
        }
    }
    /// <summary>
    /// Maps a digit from 0 to 9 to its material by storing it in Number and returning it; the
    /// callers here read Number and ignore the return. A value outside 0 to 9 matches no test and
    /// leaves Number holding the previous digit's material.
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
