/*
 * Plays the assigned tween whenever this object becomes active and pauses it whenever it is
 * deactivated.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedButton : MonoBehaviour
{
    public DOTweenAnimation animation;

    void OnEnable()
    {
        animation.DOPlay();
    }

    void OnDisable()
    {
        animation.DOPause();
    }
}
