using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays a scene as the example does: cleared saves and statics, the scene builder's scene, frames
/// of 1/30 s, clicks, Escape and taps.
/// </summary>
static class Play
{
    /// <summary>Clears the saves and the game's statics, then loads the scene.</summary>
    public static void Load(int scene, Action saved = null)
    {
        PlayerPrefs.DeleteAll();
        foreach (Type type in typeof(MenuButtonsHandler).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(field => !field.IsLiteral && !field.IsInitOnly))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        saved?.Invoke();
        // A static initializer runs once a process, so the settings are started from the saves here.
        MyAudioSettings.soundEffects = PlayerPrefs.GetString("SoundOn") == "False" ? 0 : 1;
        MyAudioSettings.background = PlayerPrefs.GetString("MusicOn") == "False" ? 0 : 1;
        Time.timeScale = 1f;
        EngineLoop.ReleaseMouse();
        EngineLoop.OpenedURLs.Clear();
        EngineLoop.SoundsHeard.Clear();
        SceneBuilder.Start();
        if (scene != 0)
        {
            EngineLoop.LoadScene(scene);
        }
        EngineLoop.Frame(Program.FrameStep);
    }

    public static T Handler<T>() where T : MonoBehaviour
    {
        return (T)Program.Handler();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.Frame(Program.FrameStep);
        }
    }

    public static void Wait(float seconds)
    {
        Frames((int)Math.Round(seconds / Program.FrameStep));
    }

    /// <summary>A button click as the example passes it on: the call, then a frame.</summary>
    public static void Click(Action click)
    {
        click();
        EngineLoop.Frame(Program.FrameStep);
    }

    public static GameObject Find(string name)
    {
        return EngineLoop.SceneObjects.First(obj => obj.name == name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    public static bool Shown(string name)
    {
        return Find(name).activeSelf;
    }
}
