using UnityEngine;

/// <summary>
/// The race car's controls, as far as the menus reach them.
/// </summary>
public class LineCarControl : MonoBehaviour
{
    public bool wheelControl;
    public LineCarAudio lineCarAudio;
    public GameObject mirrors;
}
