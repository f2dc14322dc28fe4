// Stand-in for the QuickEngine extensions that ship with DoozyUI: the one that the scripts call.
using UnityEngine;

namespace QuickEngine.Extensions
{
    public static class RectTransformExtensions
    {
        public static float GetWidth(this RectTransform rectTransform)
        {
            return rectTransform.sizeDelta.x;
        }
    }
}
