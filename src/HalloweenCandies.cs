/*
 * Counts down the Halloween candies. Each eaten candy plays a chewing sound, except the one that
 * brings the count to zero, which passes the level instead.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class HalloweenCandies : MonoBehaviour {
    public void OnHalloweenCandyEaten() {
        candyNumber--;
        if (candyNumber == 0) {
            MasterAudio.PlaySoundAndForget("Nyam");
            GameManager.OnLevelPassed();
        } else {
            MasterAudio.PlaySoundAndForget("NyamHalloween");
        }
    }

    /// <summary>
    /// Starts at 3, so the third call passes the level.
    /// </summary>
    private int candyNumber = 3;
}
