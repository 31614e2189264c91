// A stand-in for the Unity engine: named assets, sound and animation, with only the members the
// game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>Prints the clip's name and keeps it, so a run shows what was heard.</summary>
        public void PlayOneShot(AudioClip oneShot, float volumeScale)
        {
            Console.WriteLine("sound: " + oneShot.name);
            EngineLoop.SoundsHeard.Add(oneShot.name);
        }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        /// <summary>Eases the parameter toward the value, reaching it after about dampTime.</summary>
        public void SetFloat(string parameter, float value, float dampTime, float deltaTime)
        {
            float current = GetFloat(parameter);
            float step = dampTime > 0f ? Math.Min(1f, deltaTime / dampTime) : 1f;
            parameters[parameter] = current + (value - current) * step;
        }

        public float GetFloat(string parameter)
        {
            return parameters.TryGetValue(parameter, out float value) ? value : 0f;
        }
    }
}
