using UnityEngine;

public class LineCarAudio : MonoBehaviour
{
    /// <summary>The engine's sound.</summary>
    public AudioSource source;
}
