/*
 * Picks which page object to show when the scene starts, using the PageType string that is read
 * from PlayerPrefs.
 */
using UnityEngine;

public class PagesManager : MonoBehaviour
{

    public GameObject menuPageObj;
    public GameObject levelCompleteObj;
    public GameObject loadingObj;
    void Start()
    {
        string page = PlayerPrefs.GetString("PageType");
        switch (page)
        {
            case "LC":
                levelCompleteObj.SetActive(true);
                break;
            case "Loading":
                loadingObj.SetActive(true);
                break;
            case "Menu":
                menuPageObj.SetActive(true);
                break;
            // Any value other than LC or Loading, a missing key included, shows the menu page.
            default:
                menuPageObj.SetActive(true);
                break;
        }
    }

    void Update()
    {
    }
}
