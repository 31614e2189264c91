using UnityEngine;

/// <summary>
/// The sound effects and music settings, 1 on and 0 off, starting from the saved "SoundOn" and
/// "MusicOn".
/// </summary>
public class MyAudioSettings
{
    public static int soundEffects = PlayerPrefs.GetString("SoundOn") == "False" ? 0 : 1;
    public static int background = PlayerPrefs.GetString("MusicOn") == "False" ? 0 : 1;

    public static int ToggleSaveSoundEffectsSettings()
    {
        return ToggleSave("SoundOn", soundEffects);
    }

    public static int ToggleSaveBackgroundSoundSettings()
    {
        return ToggleSave("MusicOn", background);
    }

    static int ToggleSave(string key, int current)
    {
        int toggled = current == 1 ? 0 : 1;
        PlayerPrefs.SetString(key, toggled == 1 ? "True" : "False");
        PlayerPrefs.Save();
        return toggled;
    }
}
