// Stand-in for DOTween, which can't be had here: a tween lands on its end value at once and says so.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Debug.Log("tween: " + target.name + " scales from " + target.localScale + " to " + endValue + " in " + duration + "s");
            target.localScale = endValue;
        }
    }
}
