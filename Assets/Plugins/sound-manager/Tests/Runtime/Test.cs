/*
 * Builds an AudioManager from the serialized clip info when the scene starts, then each frame
 * plays one of four named sounds at the world origin when I, J, K or L is pressed.
 */
using UnityEngine;

namespace Galrivo.SoundManager.Tests.Runtime {
    public class Test : MonoBehaviour {
        [SerializeField] private AudioClipsInfo _audioClipsInfo;

        private AudioManager _audioManager;

        /// <summary>
        /// Unity calls Start before the first Update, so _audioManager exists before any key press
        /// reaches Play.
        /// </summary>
        private void Start() {
            _audioManager = new AudioManager(_audioClipsInfo);
        }

        private void Update() {
            if (Input.GetKeyDown(KeyCode.I))
                _audioManager.Play("Attack", Vector3.zero);
            if (Input.GetKeyDown(KeyCode.J))
                _audioManager.Play("Move", Vector3.zero);
            if (Input.GetKeyDown(KeyCode.K))
                _audioManager.Play("melody1", Vector3.zero);
            if (Input.GetKeyDown(KeyCode.L))
                _audioManager.Play("melody2", Vector3.zero);
        }
    }
}
