/*
 * Pops a transform in, from zero scale to full size over 0.3 seconds, through one instance set in
 * Awake.
 */
using DG.Tweening;
using UnityEngine;

public class UIAnimation : MonoBehaviour
{
    public static UIAnimation Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The tip's pop-in.
    /// </summary>
    public void TipViewAni(Transform ui)
    {
        ui.localScale = Vector3.zero;
        ui.DOScale(Vector3.one, 0.3f);
    }
}
