/*
 * Stores named groups of audio samples as an asset and picks one sample per request: Get finds the
 * group whose Index matches, then draws a random sample using each sample's Possibility as a
 * threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Galrivo.SoundManager
{
    [CreateAssetMenu(fileName = "AudioClipsInfo", menuName = "ScriptableObjects/AudioClipsInfo")]
    public class AudioClipsInfo : ScriptableObject
    {
        [SerializeField, Tooltip("Clip with max possibility will be max random in range while choosing (if 70 then 0-70% not 100% max)")]
        private List<AudioSamplesWithPossibility> list;
        
        public AudioSample Get(string index)
        {
            // A null or empty list, or no matching Index, leaves the result null.
            var sampleList = list != null && list.Count > 0 ? list.FirstOrDefault(s => s.Index == index) : null;
            
            AudioSample result = null;
            
            if (sampleList != null)
            {
                if (sampleList.ClipPossibilityList != null && sampleList.ClipPossibilityList.Count > 0)
                {
                    // Integer Random.Range excludes its max, so the roll is 0 to max-1 and the
                    // highest-Possibility sample always passes the filter. For example, with
                    // weights 70 and 30, a roll of 50 keeps only the 70 sample, while a roll of 10
                    // keeps both and picks between them evenly.
                    var possibility = UnityEngine.Random.Range(0, sampleList.ClipPossibilityList.Max(c => c.Possibility));
                    var possibilitiesList = sampleList.ClipPossibilityList.Where(c => c.Possibility >= possibility).ToList();
                    result = possibilitiesList[UnityEngine.Random.Range(0, possibilitiesList.Count)];
                }
            }

            return result;
        }
    }
}
