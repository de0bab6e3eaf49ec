/*
 * Shows the stored top ranking score with a language-dependent unit and slides this object onto a
 * home position along a Bezier curve. Start reads RankingScore1 from PlayerPrefs and hides both
 * texts when it parses to zero. Update rebuilds the curve from HomePosition's current place every
 * frame and advances t toward 1.
 */
using UnityEngine;

public class BestScore : MonoBehaviour
{

    public TextMesh best_title_text;
    public TextMesh best_score_text;

    Bezier myBezier;
    float t;//スタートから数えて0~1の値

    public GameObject HomePosition;
    bool move_end;

    string language;
    void Start()
    {

        language = Application.systemLanguage.ToString();

        // The "0" default means a missing key also hides the title and score texts.
        if (int.Parse(PlayerPrefs.GetString("RankingScore1", "0")) == 0)
        {
            this.best_title_text.gameObject.SetActive(false);
            this.best_score_text.gameObject.SetActive(false);
        }
        else {
            if (language == "Japanese")
            {
                this.best_score_text.text = PlayerPrefs.GetString("RankingScore1", "0") + "点";
            }
            else {
                this.best_score_text.text = PlayerPrefs.GetString("RankingScore1", "0") + "pt";
            }
        }
    }

    void Update()
    {

        if (move_end == false) {
            Vector3 start = HomePosition.transform.position;
            // The curve starts 200 units left of home, with control offsets of 30 units left and
            // right.
            start.x -= 200.0f;

            myBezier = new Bezier(start, Vector3.left * 30, Vector3.right * 30, HomePosition.transform.position);
            Vector3 pos = myBezier.GetPointAtTime(t);//時刻tでのベジェ曲線上の点を取得する。
            this.transform.position = pos;
        }

        // At 0.02 per frame, t reaches 1 after about 50 frames and is then clamped, so the object
        // rests on HomePosition.
        if (t < 1)
        {
            t += 0.02f;
        }
        else {
            t = 1;
        }

    }
}
