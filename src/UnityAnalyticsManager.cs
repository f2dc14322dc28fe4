/*
 * Sends gameplay and monetisation events to Unity Analytics. Level-complete and skip events pass
 * straight through to the standard events, and impressions go out with the raw level. First-offer
 * and purchase events first reject levels outside 1 to 47 and then bucket the level into steps of
 * five. The first-offer events are one-shot: each is sent only while its saved PrefsManager flag
 * is true, and the flag is then cleared so that later calls send nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Analytics.Experimental;

public class UnityAnalyticsManager : MonoBehaviour
{
    public static void LevelComplete(int level)
    {
        AnalyticsEvent.LevelComplete(level);
    }

    public static void LevelSkip(int level)
    {
        AnalyticsEvent.LevelSkip(level);
    }

    private static string FIRST_REWARDED_OFFER = "First Rewarded Offer";
    private static string FIRST_PURCHASE_OFFER = "First Purchase Offer";
    private static string FORMATTED_LEVEL = "Formatted Level";
    private static string FORMATTED_USER_LEVEL = "Formatted User Level";

    /// <summary>
    /// Unlike the other custom events, this one applies no range check or bucketing, so any
    /// userLevel is reported as is.
    /// </summary>
    public static void InterstitialImpression(int userLevel, string source)
    {
        string eventName = AnalyticsManager.INTERSTITIAL_IMPRESSION;
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add(AnalyticsManager.USER_LEVEL, userLevel);
        data.Add(AnalyticsManager.SOURCE, source);
        Analytics.CustomEvent(eventName, data);
    }

    public static void FirstRewardedOffer(int level)
    {
        if (LevelIncorrect(level)) return;
        int formattedLevel = FormattedLevel(level);
        if (PrefsManager.LoadFirstRewardedOffer())
        {
            string eventName = FIRST_REWARDED_OFFER;
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add(FORMATTED_LEVEL, formattedLevel);
            Analytics.CustomEvent(eventName, data);
            PrefsManager.SaveFirstRewardedOffer(false);
        }
    }

    public static void FirstPurchaseOffer(int userLevel, string source)
    {
        if (LevelIncorrect(userLevel)) return;
        int formattedLevel = FormattedLevel(userLevel);
        if (PrefsManager.LoadFirstPurchaseOffer())
        {
            string eventName = FIRST_PURCHASE_OFFER;
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add(FORMATTED_USER_LEVEL, formattedLevel);
            data.Add(AnalyticsManager.SOURCE, source);
            Analytics.CustomEvent(eventName, data);
            PrefsManager.SaveFirstPurchaseOffer(false);
        }
    }

    public static void PurchaseComplete(string receipt, string signature, int userLevel)
    {
        if (LevelIncorrect(userLevel)) return;
        int formattedLevel = FormattedLevel(userLevel);
        // Price and currency come from BillingManager rather than from the receipt, and this
        // transaction is recorded before the custom completion event.
        Analytics.Transaction(
            BillingManager.PRODUCT_ID,
            (decimal)BillingManager.Price(),
            BillingManager.Currency(),
            receipt,
            signature);
        
        string eventName = AnalyticsManager.PURCHASE_COMPLETE;
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add(FORMATTED_USER_LEVEL, formattedLevel);
        Analytics.CustomEvent(eventName, data);
    }

    /// <summary>
    /// Valid levels are 1 through 47 inclusive, and any other level drops the whole event.
    /// </summary>
    private static bool LevelIncorrect(int level)
    {
        return level < 1 || level > 47;
    }

    /// <summary>
    /// Rounds up to the next multiple of five. For example, level 12 gives ceil(2.4) = 3, so 15,
    /// while level 5 stays 5.
    /// </summary>
    private static int FormattedLevel(int level)
    {
        // Without these cases, 46 and 47 would both round to 50, which is above the valid range.
        // Level 47 keeps its own value and 46 joins the 41–45 bucket.
        if (level == 47) return 47;
        if (level == 46) return 45;
        return Mathf.CeilToInt(level / 5f) * 5;
    }
}
