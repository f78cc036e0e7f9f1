/*
 * Tests the port's rules that need no scene: how template names are canonicalized and matched, how
 * alias rules pick catalog values, fallbacks and failures, and the bounds kept by seat counting,
 * LegacyMagazine and foot sound paths.
 */
using System;
using System.Collections.Generic;
using ModernizationPort;
using UnityEngine;
using Xunit;

namespace Modernization.Tests
{
    public class RuleTests
    {
        [Fact]
        public void TemplateNamesResolveExactlyOrByOneCanonicalMatch()
        {
            // The assertions show that prefixes, the clone suffix, spaces and case all drop out of
            // the canonical form.
            Assert.Equal("sword", TemplateCompatibility.Canonical("WP_W_Sword(Clone)"));
            Assert.Equal("towershield", TemplateCompatibility.Canonical("Tower Shield"));
            var catalog = new Dictionary<string, string> { ["W_Axe"] = "a", ["Axe_"] = "b", ["P_Bow"] = "c", ["Bow"] = "c" };
            // W_Axe and Axe_ both match axe with different values, so the lookup is ambiguous and
            // fails with a null result.
            Assert.False(TemplateCompatibility.TryFind(catalog, "Axe", out var axe));
            Assert.Null(axe);
            // Both bow keys map to the same value c, so the match counts as one despite the case
            // difference.
            Assert.True(TemplateCompatibility.TryFind(catalog, "BOW", out var bow));
            Assert.Equal("c", bow);
        }

        [Fact]
        public void AliasRulesTakeValidCandidatesThenNativeOnesAndFailOnlyWhenRequired()
        {
            Dictionary<string, Dictionary<string, string>> Catalogs() => new Dictionary<string, Dictionary<string, string>>
            {
                ["clothes"] = new Dictionary<string, string>(),
                ["weapons"] = new Dictionary<string, string> { ["Minigun_1"] = "minigun", ["Shield Tower"] = "tower", ["Sword"] = "sword", ["Apple"] = "apple", ["Spear_Thrown"] = "spear" }
            };
            var catalogs = Catalogs();
            var resolved = new List<string>();
            // The validator rejects the tower value, the fallback gives Shield_Tower a native
            // shield, and the callback records every resolution in order.
            TemplateCompatibility.Apply(catalogs, (rule, value) => value != "tower", rule => rule.LegacyName == "Shield_Tower" ? "native shield" : null, (rule, value) => resolved.Add(rule.LegacyName + "=" + value));
            // NinjaShoes001 resolves to an empty value because the clothes catalog is empty, and
            // the next line shows Apply then adds that key to it.
            Assert.Equal(new[] { "NinjaShoes001=", "Minigun=minigun", "Shield_Tower=native shield", "Sword=sword", "Thrower_WheelBarrowApple=apple", "Thrown_Spear=spear" }, resolved);
            Assert.True(catalogs["clothes"].ContainsKey("NinjaShoes001"));

            // Catalogs are rebuilt because Apply changed the first set.
            catalogs = Catalogs();
            catalogs["weapons"].Remove("Sword");
            // With Sword removed, no fallback and a validator that accepts everything, the
            // required rule throws and names the source units.
            var error = Assert.Throws<MissingMemberException>(() => TemplateCompatibility.Apply(catalogs, (r, v) => true, r => null, null));
            Assert.Equal("Required vanilla Melee template unavailable: weapons/Sword; source units: Squire, Knight", error.Message);
        }

        [Fact]
        public void SeatsMagazinesAndFootSoundsKeepTheirBounds()
        {
            // The result is 3 rather than 2: it counts up to the last matching rider, index 2,
            // plus one, keeping the null gap.
            Assert.Equal(3, RuntimeCompatibilityRules.RequiredSeats(new[] { "A", null, "B", null }, r => r != null));
            Assert.Equal(0, RuntimeCompatibilityRules.RequiredSeats<string>(null, r => true));

            var magazine = LegacyMagazine.For(new GameObject("Gun").AddComponent<RangeWeapon>());
            magazine.Capacity = 0; magazine.ReloadSeconds = -1f; magazine.ShotInterval = 0f;
            // Setters clamp: capacity to at least 1, reload to at least 0, interval to at least
            // 0.001.
            Assert.Equal((1, 0f, 0.001f), (magazine.Capacity, magazine.ReloadSeconds, magazine.ShotInterval));
            Assert.Throws<ArgumentNullException>(() => LegacyMagazine.For(null));

            var sounds = new GameObject("Feet").AddComponent<UnitSounds>();
            // The path splits at one slash into category and sound; three parts throw, and a
            // whitespace path clears the data to null.
            PortRuntime.SetFootSound(sounds, "Foot/Step");
            Assert.Equal(("Foot", "Step"), (sounds.FootPathData.Category, sounds.FootPathData.Sound));
            Assert.Throws<FormatException>(() => PortRuntime.SetFootSound(sounds, "Foot/Step/Left"));
            PortRuntime.SetFootSound(sounds, " ");
            Assert.Null(sounds.FootPathData);
        }
    }
}
