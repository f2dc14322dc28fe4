// Stand-in for an ad network's SDK: no ad is fetched or played. After Start, a request is filled
// on the next frame when the device is online and fails when it is not; Show plays a ready ad at
// once and reports it finished. The ads shown are kept.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Services
{
    public enum AdState { NotRequested, Loading, Ready, Failed }

    public class AdNetwork
    {
        public static readonly List<string> shown = new List<string>();

        private static readonly List<AdNetwork> loading = new List<AdNetwork>();

        private readonly string adName;

        private bool started;

        public AdNetwork(string adName)
        {
            this.adName = adName;
        }

        public AdState state { get; private set; }

        public void Start()
        {
            started = true;
            state = AdState.NotRequested;
        }

        public void Request()
        {
            if (state != AdState.Ready)
            {
                state = AdState.Loading;
                loading.Add(this);
            }
        }

        public bool Show(Action onFinished)
        {
            if (state != AdState.Ready)
            {
                return false;
            }

            state = AdState.NotRequested;
            shown.Add(adName);
            onFinished();
            return true;
        }

        internal static void Fill()
        {
            bool online = Application.internetReachability != NetworkReachability.NotReachable;
            foreach (AdNetwork ad in loading)
            {
                ad.state = ad.started && online ? AdState.Ready : AdState.Failed;
            }

            loading.Clear();
        }

        internal static void Reset()
        {
            shown.Clear();
            loading.Clear();
        }
    }
}
