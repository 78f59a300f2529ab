/*
 * Relays trigger contacts to the scene's GameManager or to an obstacle's AI component, with the
 * public action string choosing the response. Start has to run before any contact, because it
 * caches the GameManager that the player cases send messages to.
 */
using UnityEngine;

public class OnTriggerCont : MonoBehaviour
{
    public string action;
    GameObject GameMan;

    void Start()
    {
        GameMan = GameObject.Find("GameManager");
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        // When the Player touches this trigger, it sends LevelCompleteByTime or LevelFail by name;
        // any other action value does nothing here.
        if (col.gameObject.tag == "Player")
        {
            switch (action)
            {
                case "LevelComplete":
                    GameMan.SendMessage("LevelCompleteByTime");
                    break;
                case "LevelFail":
                    GameMan.SendMessage("LevelFail");
                    break;

            }
        }
        if (col.gameObject.tag == "Obsticle")
        {
            switch (action)
            {
                case "AI":
                    // Climbs two parents up from the touched collider and switches on
                    // F16RagdollContAi there when that component exists.
                    if (col.transform.parent.parent.GetComponent<F16RagdollContAi>())
                    {
                        col.transform.parent.parent.GetComponent<F16RagdollContAi>().enabled = true;
                    }
                    break;


            }
        }
    }
    void LoadPlaneRagdoll(Collider col)
    {
        int flyerNo = PlayerPrefs.GetInt("F16No");
    }
}
