/*
 * Shows ad-provider status on screen, refreshing it at most once per updateTime seconds of
 * unscaled time.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugWidget : MonoBehaviour
{
    public Text FyberInterstitial;
    public Text ChartboostInterstitial;
    public Text FyberRewarded;
    
    [SerializeField] private float updateTime;
    
    private float updateTimer;

    void Update()
    {
        // The countdown uses unscaled time, so the refresh rate holds even when Time.timeScale is
        // 0. For example, an updateTime of 0.5 refreshes about twice a second, and 0 refreshes
        // every frame.
        if (updateTimer > 0)
        {
            updateTimer -= Time.unscaledDeltaTime;
            return;
        }
        
        FyberInterstitial.color = FyberManager.InterstitialColor;
        // The '>' prefix marks whichever interstitial provider AdManager currently selects, so the
        // two labels always carry opposite markers.
        FyberInterstitial.text = AdManager.ShouldShowChartboost() ? "Fyber Interstitial" : "> Fyber Interstitial";
        
        ChartboostInterstitial.color = ChartboostManager.InterstitialColor;
        ChartboostInterstitial.text =AdManager.ShouldShowChartboost() ? "> Chartboost Interstitial" : "Chartboost Interstitial" ;

        FyberRewarded.color = FyberManager.RewardedColor;
        
        updateTimer = updateTime;
    }
}
