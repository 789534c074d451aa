/*
 * Plays the sample that AudioClipsInfo picks for an index as a one-shot sound at a world position.
 */
using UnityEngine;

namespace Galrivo.SoundManager
{
    public class AudioManager : IAudioManager
    {
        private AudioClipsInfo _audioClipsInfo;

        public AudioManager(AudioClipsInfo audioClipsInfo)
        {
            _audioClipsInfo = audioClipsInfo;
        }

        public AudioSample Play(string index, Vector3 position)
        {
            AudioSample audio = _audioClipsInfo.Get(index);
            // An unknown index or an empty group yields null, which skips playback and is returned
            // unchanged.
            if (audio != null) AudioSource.PlayClipAtPoint(audio.Clip, position);
            return audio;
        }
    }
}
