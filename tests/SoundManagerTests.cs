/*
 * Tests of the sound manager on assets built with Engine's helpers. Played sends Console output to
 * a writer, so the "Playing" lines that AudioSource prints can be compared as text. Draws that
 * depend on chance are repeated many times, and only their counts are checked against a range.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Galrivo.SoundManager.Example.Engine;

namespace Galrivo.SoundManager.Tests
{
    public class SoundManagerTests
    {
        /// <summary>
        /// Console.Out is left pointing at this writer afterwards. The result holds only what the
        /// action printed, with the trailing newline trimmed.
        /// </summary>
        private static string Played(Action action)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            action();
            return output.ToString().Trim();
        }

        [Fact]
        public void PlayPlaysTheClipOfTheIndexAtThePositionAndReturnsItsSample()
        {
            IAudioManager audioManager = new AudioManager(Asset(Group("Move", Sample("step", 100))));
            AudioSample sample = null;

            // Vector3.ToString formats the position as "(1, 2, 3)". An unknown index prints
            // nothing and returns null.
            Assert.Equal("Playing step at (1, 2, 3)", Played(() => sample = audioManager.Play("Move", new Vector3 { x = 1, y = 2, z = 3 })));
            Assert.Equal("step", sample.Clip.name);
            Assert.Equal("", Played(() => Assert.Null(audioManager.Play("Jump", Vector3.zero))));
        }

        [Fact]
        public void GetPicksOnlyAmongTheSamplesWhosePossibilityReachesTheRoll()
        {
            var asset = Asset(Group("Attack", Sample("slash", 100), Sample("kick", 30)), Group("Move"));

            // The kick is drawn when the roll in [0, 100) is at most 30, and then one time in two.
            Assert.InRange(Enumerable.Range(0, 2000).Count(_ => asset.Get("Attack").Clip.name == "kick"), 180, 440);
            // Both an unknown index and a group with no samples give null.
            Assert.Null(asset.Get("Jump"));
            Assert.Null(asset.Get("Move"));
        }

        [Fact]
        public void SetPosibilityGivesTheWeightThatGetUses()
        {
            var kick = Sample("kick", 100);
            var asset = Asset(Group("Attack", Sample("slash", 100), kick));

            kick.SetPosibility(0);

            // By the rule above, a weight of 0 still reaches a roll of 0, about once in 100 draws,
            // and is then chosen one time in two. That is about 5 in 1000, well under the bound of
            // 50.
            Assert.InRange(Enumerable.Range(0, 1000).Count(_ => asset.Get("Attack") == kick), 0, 50);
        }

        [Fact]
        public void GetRandomReturnsOneOfTheSamplesOrNullWhenThereAreNone()
        {
            var group = Group("Move", Sample("step", 0), Sample("run", 0));

            // GetRandom ignores weights, so both samples of weight 0 show up. Distinct and Order
            // make the comparison independent of draw order.
            Assert.Equal(["run", "step"], Enumerable.Range(0, 200).Select(_ => group.GetRandom().Clip.name).Distinct().Order());
            Assert.Null(Group("Move").GetRandom());
            Assert.Null(new AudioSamplesWithPossibility().GetRandom());
        }

        [Fact]
        public void TestPlaysTheIndexOfTheKeyThatALineNames()
        {
            var test = Start();

            // The keys mix upper and lower case because Frame matches them ignoring case; "x"
            // names no key, so nothing plays.
            foreach (var (key, index) in new[] { ("i", "Attack"), ("J", "Move"), ("K", "melody1"), ("L", "melody2") })
            {
                Assert.StartsWith("Playing " + index, Played(() => Frame(test, key)));
            }
            Assert.Equal("", Played(() => Frame(test, "x")));
        }
    }
}
