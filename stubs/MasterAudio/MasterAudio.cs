// Stand-in for the MasterAudio asset: no sound is made; it keeps the names of the sounds played
// and whether the music (playlists) and the sounds (mixer) are muted.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        public static readonly List<string> played = new List<string>();

        public static bool PlaylistsMuted { get; set; }

        public static bool MixerMuted { get; set; }

        public static void PlaySoundAndForget(string sType)
        {
            played.Add(sType);
        }

        internal static void Reset()
        {
            played.Clear();
            PlaylistsMuted = MixerMuted = false;
        }
    }
}
