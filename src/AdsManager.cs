using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;

    void Awake() {
        // Kept across scene loads, so every scene can ask it for an ad.
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
    /// <summary>
    /// Asks the ad service for a video that can be skipped.
    /// </summary>
    public void Show_Unity_Skippable() {
        Advertisement.Show("video");
    }
}
