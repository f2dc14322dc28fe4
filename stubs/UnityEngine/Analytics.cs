// Stand-in for the Unity Analytics and Remote Settings services: nothing is sent or fetched. The
// events are kept as lines of text; the host's part sets the remote values and raises Updated.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public static class RemoteSettings
    {
        public delegate void UpdatedEventHandler();

        public static event UpdatedEventHandler Updated;

        public static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static float GetFloat(string key, float defaultValue)
        {
            return values.TryGetValue(key, out object value) ? Convert.ToSingle(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out object value) ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        /// <summary>Host's part: the remote values arrived.</summary>
        public static void ForceUpdate()
        {
            Updated?.Invoke();
        }

        internal static void Reset()
        {
            values.Clear();
            Updated = null;
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static readonly List<string> sent = new List<string>();

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            sent.Add(customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + ": " + p.Value)) + "}");
        }

        public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
        {
            sent.Add(string.Join(" ", "Transaction", productId, amount.ToString(CultureInfo.InvariantCulture), currency, receiptPurchaseData, signature));
        }
    }
}

namespace UnityEngine.Analytics.Experimental
{
    public static class AnalyticsEvent
    {
        public static void LevelComplete(int levelIndex)
        {
            Analytics.sent.Add("level_complete " + levelIndex);
        }

        public static void LevelSkip(int levelIndex)
        {
            Analytics.sent.Add("level_skip " + levelIndex);
        }
    }
}
