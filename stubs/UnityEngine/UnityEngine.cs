// A stand-in for the Unity engine, which is not rebuilt: only what the plugin calls. A played clip
// is a line on standard output; whoever drives the frames sets the key that went down.
using System;

namespace UnityEngine
{
    public class ScriptableObject
    {
    }

    public class MonoBehaviour
    {
    }

    public class AudioClip
    {
        public string name;
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero => default;

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
            Console.WriteLine($"Playing {clip.name} at {position}");
    }

    public static class Random
    {
        public static int Range(int min, int max) => max > min ? System.Random.Shared.Next(min, max) : min;
    }

    public enum KeyCode
    {
        I, J, K, L
    }

    public static class Input
    {
        public static KeyCode? KeyDownThisFrame { get; set; }

        /// <summary>
        /// True until KeyDownThisFrame changes; Unity's is true only on the press frame.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => KeyDownThisFrame == key;
    }

    public class SerializeFieldAttribute : Attribute
    {
    }

    public class TooltipAttribute(string tooltip) : Attribute
    {
    }

    public class RangeAttribute(float min, float max) : Attribute
    {
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName, menuName;
    }
}
