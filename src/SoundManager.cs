using UnityEngine;

public enum MusicName
{
    click,
    bgm
}

/// <summary>
/// The music and the effects; both are silent while the sound is muted.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    AudioSource music;
    AudioSource effects;

    void Awake()
    {
        Instance = this;
        music = gameObject.AddComponent<AudioSource>();
        music.clip = Resources.Load<AudioClip>(MusicName.bgm.ToString());
        effects = gameObject.AddComponent<AudioSource>();
    }

    public void PlayAudio(MusicName name)
    {
        if (SetManager.Instance.SoundMute) return;
        effects.PlayOneShot(Resources.Load<AudioClip>(name.ToString()));
    }

    /// <summary>
    /// Plays the music, or stops it when the sound is muted.
    /// </summary>
    public void PlayBGM()
    {
        if (SetManager.Instance.SoundMute)
        {
            music.Stop();
        }
        else
        {
            music.Play();
        }
    }
}
