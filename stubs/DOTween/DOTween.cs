// Stand-in for the DOTween asset: a tween moves its value linearly to the end over its duration
// as the engine stand-in steps frames, then calls OnComplete. DOTweenAnimation keeps whether it plays.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        internal TweenCallback onComplete;

        private Action<float> apply;

        private float duration;

        private float elapsed;

        internal static Tweener Start(float duration, Action<float> apply)
        {
            var tween = new Tweener { duration = duration, apply = apply };
            active.Add(tween);
            return tween;
        }

        internal static void StepAll(float deltaTime)
        {
            foreach (Tween tween in active.ToList())
            {
                tween.elapsed += deltaTime;
                // Progress here is linear in elapsed time; DOTween eases by default with OutQuad
                // and runs tweens on its own update rather than when StepAll is called.
                float t = tween.duration > 0 ? Math.Min(1, tween.elapsed / tween.duration) : 1;
                tween.apply(t);
                if (t >= 1)
                {
                    active.Remove(tween);
                    tween.onComplete?.Invoke();
                }
            }
        }
    }

    public class Tweener : Tween
    {
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 startValue = target.localScale;
            return Tween.Start(duration, t => target.localScale = Vector3.Lerp(startValue, endValue, t));
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            Color startValue = target.color;
            return Tween.Start(duration, t => target.color = Color.Lerp(startValue, endValue, t));
        }
    }

    public class DOTweenAnimation : MonoBehaviour
    {
        public bool isPlaying { get; private set; }

        public void DOPlay()
        {
            // Only a flag here; DOTween's DOPlay starts the component's tween.
            isPlaying = true;
        }

        public void DOPause()
        {
            isPlaying = false;
        }
    }
}
