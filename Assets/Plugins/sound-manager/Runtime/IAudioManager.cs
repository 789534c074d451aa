/*
 * Contract for playing a sample by index at a world position and returning the chosen sample.
 */
using UnityEngine;

namespace Galrivo.SoundManager
{
    public interface IAudioManager
    {
        public AudioSample Play(string index, Vector3 position);
    }
}
