/*
 * Contract for an emitter that plays a sample by index at a position and can stop it.
 */
using UnityEngine;

namespace Galrivo.SoundManager
{
    public interface IAudioEmitter
    {
        public void Play(string index, Vector3 position);
        public void Stop();
    }
}
