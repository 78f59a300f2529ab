/*
 * Grants in-app purchase rewards by matching the purchased product ID against the inspector-set
 * SKU list, then either removing ads or writing PlayerPrefs flags that unlock planes and regions.
 * The singleton getter finds the scene instance, and Start subscribes the handler to the purchase
 * success event.
 */
using UnityEngine;

public class DaldaLorInApps : MonoBehaviour
{
    #region SINGLETON PATTERN
    /// <summary>
    /// Index order decides the reward. An unmatched product ID is compared against indices up to 5,
    /// so the array needs six entries.
    /// </summary>
    public string[] allSkus;
    public string key;
    static DaldaLorInApps _instance;
    public static DaldaLorInApps Instance
    {
        get
        {
            // The instance is cached only once found, so the scene is searched again while none
            // exists.
            if (_instance == null)
                _instance = FindObjectOfType<DaldaLorInApps>();

            return _instance;
        }
    }
    #endregion
    void Start()
    {
        GoogleIABManager.purchaseSucceededEvent += purchaseSucessEvent;
    }
    public void purchaseSucessEvent(GooglePurchase purchase)
    {

        Debug.Log("Purchased successfully");

        // The chain is checked in order, so the first matching index wins.
        if (purchase.productId == allSkus[0])
        {
            DaldaLorAdsManager.Instance.RemoveAds();
        }
        else if (purchase.productId == allSkus[1])
        {

            PlayerPrefs.SetString("isPlaneLock1", "False");
            PlayerPrefs.SetString("isPlaneLock2", "False");
            PlayerPrefs.SetString("isPlaneLock3", "False");
            PlayerPrefs.SetString("isPlaneLock4", "False");
            PlayerPrefs.SetString("isPlaneLock5", "False");

        }
        else if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetString("isPlaneLock1", "False");
            PlayerPrefs.SetString("isPlaneLock2", "False");
            PlayerPrefs.SetString("isPlaneLock3", "False");
            PlayerPrefs.SetString("isPlaneLock4", "False");
            PlayerPrefs.SetString("isPlaneLock5", "False");
            // With i from 1 to 10, j runs 2 to 11. Together with the fixed key, this clears region
            // locks 1 through 11.
            for (int i = 1; i < 11; i++)
            { int j = 1 + i;
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
                PlayerPrefs.SetString("isRegionLock1", "false");
                PlayerPrefs.SetString("isRegionLock11", "false");
                PlayerPrefs.SetString("isRegionLock" + j, "false");
            }

        }
        else if (purchase.productId == allSkus[3])
        {

            for (int i = 1; i < 11; i++)
            {
                int j = 1 + i;
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
                PlayerPrefs.SetString("isRegionLock1", "false");
                PlayerPrefs.SetString("isRegionLock11", "false");
                PlayerPrefs.SetString("isRegionLock" + j, "false");
            }

        }
        else if (purchase.productId == allSkus[4])
        {
            
        }
        else if (purchase.productId == allSkus[5])
        {
          

        }


    }


}
