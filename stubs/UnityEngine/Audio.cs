// Stands in for the Unity engine: clips and a speaker that writes the clip's name on standard output.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play()
        {
            PlayOneShot(clip, volume);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip != null)
            {
                System.Console.WriteLine("sound " + clip.name);
            }
        }
    }
}
