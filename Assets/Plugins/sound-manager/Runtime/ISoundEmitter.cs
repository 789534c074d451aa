/*
 * Contract for a poolable sound emitter that exposes Available and can play or stop a sample by
 * index.
 */
using System;
using UnityEngine;

namespace Galrivo.SoundManager
{
    public interface ISoundEmitter
    {
        /// <summary>
        /// Carries the emitter itself, so a handler knows which instance to return to the pool.
        /// </summary>
        public event Action<ISoundEmitter> ReturnToPool;
        
        public bool Available { get; }
        public void Play(string index, Vector3 position);
        public void Stop();
        public void SetReturnToPool(bool valueReturnToPoolWhenDeactivated);
    }
}
