// A plain stand-in for the Unity engine: clips and the source that plays them; no sound is made,
// the player shows each clip started.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A blank placeholder clip that has only its name.
    /// </summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Told of each clip started and of each pause of a playing source.
        /// </summary>
        internal static Action<AudioSource> played, paused;
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            played?.Invoke(this);
        }

        public void Pause()
        {
            if (isPlaying)
                paused?.Invoke(this);
            isPlaying = false;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}
