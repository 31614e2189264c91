using UnityEngine;

/// <summary>
/// The background music: its GameObject's AudioSource plays while the music setting is on.
/// </summary>
public class PlaySound : MonoBehaviour
{
    static AudioSource music;

    void Start()
    {
        music = GetComponent<AudioSource>();
        BgMusicCheck();
    }

    public static void BgMusicCheck()
    {
        if (MyAudioSettings.background == 1)
        {
            if (!music.isPlaying)
            {
                music.Play();
            }
        }
        else
        {
            music.Pause();
        }
    }

    public static void PauseBgMusic()
    {
        music.Pause();
    }
}
