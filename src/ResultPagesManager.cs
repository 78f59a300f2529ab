using UnityEngine;

public class ResultPagesManager : MonoBehaviour
{

    public GameObject levelCompleteObj;
    public GameObject levelFailObj;
    void Start()
    {
        // GameManager stores the outcome under ResultType before it loads the LevelResult scene.
        string result = PlayerPrefs.GetString("ResultType");
        switch (result)
        {
            case "LevelComplete":
                levelCompleteObj.SetActive(true);
                break;
            case "LevelFail":
                levelFailObj.SetActive(true);
                break;
        }
    }
}
