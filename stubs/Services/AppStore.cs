// Stand-in for the app store's billing service: nothing is bought or charged. A purchase answers
// unpaid and a restore finds nothing owned, unless a test's own call has made the product owned.
using System;
using System.Collections.Generic;

namespace Services
{
    public static class AppStore
    {
        private static readonly HashSet<string> owned = new HashSet<string>();

        /// <summary>For tests only: the store answers that the product is owned.</summary>
        public static void MakeOwnedForTest(string productId)
        {
            owned.Add(productId);
        }

        /// <summary>Answers whether the product is owned, with the receipt and its signature.</summary>
        public static void Purchase(string productId, Action<bool, string, string> onResult)
        {
            bool paid = owned.Contains(productId);
            onResult(paid, paid ? "transaction-" + Guid.NewGuid() : null, paid ? "unsigned" : null);
        }

        public static void Restore(string productId, Action<bool> onResult)
        {
            onResult(owned.Contains(productId));
        }

        internal static void Reset()
        {
            owned.Clear();
        }
    }
}
