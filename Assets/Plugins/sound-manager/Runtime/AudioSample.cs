/*
 * A serializable clip entry whose Possibility (0 to 100, default 100) sets how likely
 * AudioClipsInfo.Get is to pick it.
 */
using System;
using UnityEngine;

namespace Galrivo.SoundManager
{
    [System.Serializable]
    public class AudioSample
    {
        [field: SerializeField] public AudioClip Clip { get; private set; }
        public void SetPosibility(int value) => Possibility = value;
        
        [field: SerializeField, Range(0, 100)] public int Possibility { get; private set; } = 100;
    }
}
