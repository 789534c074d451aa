/*
 * Pairs a lookup Index with its list of samples; AudioClipsInfo matches requests against Index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Galrivo.SoundManager
{
    [Serializable]
    public class AudioSamplesWithPossibility
    {
        [field: SerializeField] public string Index { get; private set; }
        [field: SerializeField] public List<AudioSample> ClipPossibilityList { get; private set; }

        /// <summary>
        /// Picks evenly and ignores Possibility; returns null when the list is null or empty.
        /// </summary>
        public AudioSample GetRandom() =>
            ClipPossibilityList != null && ClipPossibilityList.Count > 0
                ? ClipPossibilityList[UnityEngine.Random.Range(0, ClipPossibilityList.Count)]
                : null;
    }
}
