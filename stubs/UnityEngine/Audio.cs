// Stands in for the Unity engine: sound, which plays for its clip's length and makes no noise.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        internal float time;

        public bool isPlaying { get; internal set; }

        // After Pause this goes on where the clip stopped.
        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }
}
