// Does the engine's part for the Test script: fills its asset, calls Start(), then Update() a line.
using System;
using System.Collections.Generic;
using System.Reflection;
using Galrivo.SoundManager.Tests.Runtime;
using UnityEngine;

namespace Galrivo.SoundManager.Example
{
    public static class Engine
    {
        /// <summary>
        /// Instance members that are not public; used both to invoke the Test methods and to write
        /// private fields and auto-property backing fields by name.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// One Test is built up front, then each line of standard input becomes one frame; ReadLine
        /// returns null when input ends, which stops the loop.
        /// </summary>
        public static void Main()
        {
            var test = Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Frame(test, line);
            }
        }

        public static Test Start()
        {
            // The asset is written into the field before Start is invoked, so Start runs with
            // these four groups already in place.
            var test = Set(new Test(), "_audioClipsInfo", Asset(
                Group("Attack", Sample("Attack_slash", 100), Sample("Attack_kick", 30)),
                Group("Move", Sample("Move_step", 100)),
                Group("melody1", Sample("melody1", 100)),
                Group("melody2", Sample("melody2", 100))));
            typeof(Test).GetMethod("Start", Private).Invoke(test, null);
            return test;
        }

        public static void Frame(Test test, string line)
        {
            // The trimmed line is matched against the KeyCode names, ignoring case: " j " gives J,
            // while "x" or an empty line matches nothing and sets null, so no key reads as pressed
            // during that Update.
            var key = Array.Find(Enum.GetNames<KeyCode>(), k => k.Equals(line.Trim(), StringComparison.OrdinalIgnoreCase));
            Input.KeyDownThisFrame = key == null ? null : Enum.Parse<KeyCode>(key);
            typeof(Test).GetMethod("Update", Private).Invoke(test, null);
        }

        /// <summary>
        /// The groups array is copied into a new list held in the asset's private field.
        /// </summary>
        public static AudioClipsInfo Asset(params AudioSamplesWithPossibility[] groups) =>
            Set(new AudioClipsInfo(), "list", new List<AudioSamplesWithPossibility>(groups));

        public static AudioSamplesWithPossibility Group(string index, params AudioSample[] samples)
        {
            var group = Set(new AudioSamplesWithPossibility(), "<Index>k__BackingField", index);
            return Set(group, "<ClipPossibilityList>k__BackingField", new List<AudioSample>(samples));
        }

        /// <summary>
        /// The possibility is stored as given; no range is checked here.
        /// </summary>
        public static AudioSample Sample(string clip, int possibility)
        {
            var sample = Set(new AudioSample(), "<Clip>k__BackingField", new AudioClip { name = clip });
            return Set(sample, "<Possibility>k__BackingField", possibility);
        }

        /// <summary>
        /// The field is looked up on the declared type T, not on the runtime type, and the target
        /// is returned so calls can be chained.
        /// </summary>
        private static T Set<T>(T target, string field, object value)
        {
            typeof(T).GetField(field, Private).SetValue(target, value);
            return target;
        }
    }
}
