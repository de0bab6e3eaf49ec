/*
 * Picks the help material from the system language and moves the page between two vertical
 * positions.
 */
using UnityEngine;

public class HelpPage : MonoBehaviour
{
    public int press;
    public Material English, Japanese;

    string language;

    void Start()
    {
        language = Application.systemLanguage.ToString();
        press = 1;
        if (language == "Japanese")
        {
            gameObject.renderer.material = Japanese;
        }
        else {
            gameObject.renderer.material = English;
        }
    }
    void Update()
    {

    }
    /// <summary>
    /// Moves up 62.15 when press is positive and down when it is negative, then flips the sign;
    /// Start sets press to 1, so successive calls alternate up, down, up.
    /// </summary>
    void SwitchPage()
    {
        if (press > 0)
        {
            transform.position += new Vector3(0, 62.15f, 0);
        }
        if (press < 0)
        {
            transform.position += new Vector3(0, -62.15f, 0);
        }
        press = press * -1;
    }
}
