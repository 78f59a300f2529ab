// Stand-in for the ads and sharing service, which is not rebuilt: each call is recorded.
using UnityEngine;

public enum GameState { LEVEL_FAIL }

public class DaldaLorAdsManager
{
    static readonly DaldaLorAdsManager instance = new DaldaLorAdsManager();

    public static DaldaLorAdsManager Instance { get { return instance; } }

    public void RemoveAds() { Engine.Record("ads", "RemoveAds"); }

    public void Share() { Engine.Record("ads", "Share"); }

    public void ShowAd(GameState state) { Engine.Record("ads", "ShowAd " + state); }

    public void HideGplus() { Engine.Record("ads", "HideGplus"); }
}
