// Stand-in for PlayMaker's FSM component: no states run here (the scenes hold them); it keeps the
// events sent to it, and the host's part sets its active state.
using System.Collections.Generic;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    public readonly List<string> events = new List<string>();

    public string ActiveStateName { get; set; }

    public void SendEvent(string eventName)
    {
        events.Add(eventName);
    }
}
