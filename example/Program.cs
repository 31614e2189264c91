using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: starts in scene 0, then takes one command a line from standard input.
/// A public method of the scene's handler is a button click; "escape" and "tap" press Escape or
/// the middle of the screen; "wait S" lets S seconds pass; "show" prints the screen.
/// </summary>
public static class Program
{
    public const float FrameStep = 1f / 30f;

    public static void Main()
    {
        SceneBuilder.Start();
        EngineLoop.Frame(FrameStep);
        string line;
        while (!EngineLoop.HasQuit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            object scene = EngineLoop.SceneObjects;
            MonoBehaviour handler = Handler();
            MethodInfo click = handler.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (click != null)
            {
                click.Invoke(handler, null);
                EngineLoop.Frame(FrameStep);
            }
            else if (words[0] == "escape")
            {
                Escape();
            }
            else if (words[0] == "tap")
            {
                Tap();
            }
            else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                for (float passed = 0f; passed < seconds && !EngineLoop.HasQuit; passed += FrameStep)
                {
                    EngineLoop.Frame(FrameStep);
                }
            }
            else if (words[0] == "show")
            {
                Console.Write(Show());
            }
            else
            {
                Console.WriteLine("accepted: a public method of " + handler.GetType().Name + ", escape, tap, wait S, show");
            }
            if (EngineLoop.SceneObjects != scene && !EngineLoop.HasQuit)
            {
                // As in Unity, a new scene runs its first frame before it is seen.
                EngineLoop.Frame(FrameStep);
            }
        }
        // The input has ended: the player closed the game, so the saves are written.
        PlayerPrefs.Save();
    }

    /// <summary>The handler of the loaded scene.</summary>
    public static MonoBehaviour Handler()
    {
        return EngineLoop.SceneObjects.Select(obj => (MonoBehaviour)obj.GetComponent<MenuButtonsHandler>() ?? obj.GetComponent<GamePlayButtonsHandler>())
            .First(handler => handler != null);
    }

    public static void Escape()
    {
        Press(() => EngineLoop.PressKey(KeyCode.Escape));
    }

    /// <summary>A press of the mouse button at the middle of the screen.</summary>
    public static void Tap()
    {
        Press(() => EngineLoop.PressMouse(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f)));
        EngineLoop.ReleaseMouse();
    }

    /// <summary>A short press: down on the first of three frames and held through them.</summary>
    static void Press(Action down)
    {
        down();
        for (int i = 0; i < 3; i++)
        {
            EngineLoop.Frame(FrameStep);
        }
    }

    /// <summary>Each active object of the scene, with its text or value.</summary>
    public static string Show()
    {
        StringBuilder screen = new StringBuilder("scene " + Application.loadedLevel + ":\n");
        foreach (GameObject obj in EngineLoop.SceneObjects.Where(Shown))
        {
            Text text = obj.GetComponent<Text>();
            Slider slider = obj.GetComponent<Slider>();
            screen.Append("  " + obj.name);
            screen.Append(text != null ? " \"" + text.text + "\"" : slider != null ? " " + slider.value.ToString("0.##", CultureInfo.InvariantCulture) : "");
            screen.Append("\n");
        }
        return screen.ToString();
    }

    static bool Shown(GameObject obj)
    {
        for (Transform node = obj.transform; node != null; node = node.parent)
        {
            if (!node.gameObject.activeSelf)
            {
                return false;
            }
        }
        return true;
    }
}
