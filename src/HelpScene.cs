/*
 * Shows the help pages only while the title scene state is HELP, keeping at most one page in the
 * array active. Update shows or hides the shared parent help_page_all depending on that state.
 * ClickNextPage steps the index forward and wraps to the first page.
 */
using UnityEngine;

public class HelpScene : MonoBehaviour
{
    public GameObject[] help_page;

    int help_index;

    public TitleBase title_base;

    public GameObject help_page_all;
    // Use this for initialization
    void Start()
    {
        //init
        ChangeHelpPage(help_index);
    }

    // Update is called once per frame
    void Update()
    {
        // Checking activeSelf first means SetActive is called only when the visibility actually
        // changes.
        if (this.title_base.SceneState != (int)TitleBase.E_STATE.HELP)
        {
            if (this.help_page_all.gameObject.activeSelf == true)
            {
                this.help_page_all.gameObject.SetActive(false);
            }
            return;
        }

        if (this.help_page_all.gameObject.activeSelf == false)
        {
            this.help_page_all.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// An index outside the array deactivates every page.
    /// </summary>
    public void ChangeHelpPage(int index)
    {
        for (int i = 0; i < help_page.Length; i++)
        {
            if (i == index)
            {
                this.help_page[i].gameObject.SetActive(true);
            }
            else
            {
                this.help_page[i].gameObject.SetActive(false);
            }
        }
    }

    void ClickNextPage()
    {

        this.help_index++;
        // With three pages the index runs 0, 1, 2, 0.
        if (help_index >= this.help_page.Length)
        {
            help_index = 0;
        }
        this.ChangeHelpPage(help_index);
    }
}
