/*
 * Resolves legacy prefab names in template catalogs to the assets that now carry them. Canonical
 * reduces a name to a comparable key. TryFind uses that key for a lookup that must hit exactly one
 * distinct non-null asset. Apply walks the Rules table, trying each rule's legacy and alternate
 * names and then a caller-supplied native replacement, and writes the result back under the legacy
 * name. Callers supply the validity check and an optional callback for each rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ModernizationPort;

/// Recovers an asset that existed only under its legacy prefab spelling.
/// A name may resolve only when exactly one valid native prefab occupies that semantic identity.
internal static class TemplateCompatibility
{
    /// Removes Unity/replacement framing, then lowercases alphanumerics.
    internal static string Canonical(string name)
    {
        // Null or empty input maps to an empty key.
        if (string.IsNullOrEmpty(name)) return "";
        name = name.Replace("(Clone)", "").Trim();
        bool changed;
        // Prefixes are removed one per pass until none match, so stacked ones all go. For example,
        // WP_CP_Tower_Shield(Clone) loses (Clone), then WP_, then CP_, and the filter below turns
        // Tower_Shield into towershield. WP_ is listed before W_ so it is removed whole.
        do
        {
            changed = false;
            foreach (string prefix in new[] { "CP_", "WP_", "W_", "P_", "Move_", "E_", "B_" })
            {
                if (name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    name = name.Substring(prefix.Length);
                    changed = true;
                    break;
                }
            }
        }
        while (changed);
        var builder = new StringBuilder();
        foreach (char c in name) if (char.IsLetterOrDigit(c)) builder.Append(char.ToLowerInvariant(c));
        return builder.ToString();
    }

    internal static bool TryFind<T>(IDictionary<string, T?> catalog, string name, out T? value) where T : class
    {
        // An exact key returns immediately with whatever value is stored, with no canonical
        // comparison.
        if (catalog.TryGetValue(name, out value)) return true;
        string wanted = Canonical(name);
        // Take(2) is enough to tell one match from ambiguity. Two keys with the same canonical
        // form that point at the same asset count once, but two different assets make the lookup
        // fail with value null.
        var matches = catalog.Where(p => Canonical(p.Key) == wanted)
                             .Select(p => p.Value).Where(p => p != null).Distinct().Take(2).ToArray();
        value = matches.Length == 1 ? matches[0] : null;
        return matches.Length == 1;
    }

    /// Aliases legacy weapon and clothing spellings to native templates.
    internal static readonly TemplateAlias[] Rules =
    {
        new("clothes", "NinjaShoes001", TemplateRole.Shoes,
            new[] { "Ninja_Shoes001", "Ninja_Shoes_001", "NinjaShoes", "ShoesNinja" },
            new[] { "Ninja", "Shogun", "Samurai", "Musketeer" },
            true),
        new("weapons", "Minigun", TemplateRole.Ranged, new[] { "Minigun_1" }, Array.Empty<string>(), false),
        new("weapons", "Shield_Tower", TemplateRole.Shield,
            new[] { "TowerShield", "Tower_Shield", "Shield Tower", "Tower Shield" },
            new[] { "ShieldBearer", "Shield Bearer" }, false),
        new("weapons", "Sword", TemplateRole.Melee,
            new[] { "SquireSword", "SwordSquire", "Sword_Squire", "Sword_OneHanded" },
            new[] { "Squire", "Knight" }, false),
        new("weapons", "Thrower_WheelBarrowApple", TemplateRole.Ranged,
            new[] { "Thrower_Wheelbarrow_Apple", "WheelbarrowApple", "Wheelbarrow_Apple",
                    "AppleThrower", "Apple" }, new[] { "Wheelbarrow" }, false),
        new("weapons", "Thrown_Spear", TemplateRole.Ranged,
            new[] { "ThrownSpear", "Spear_Thrown", "SpearThrower", "ThrowingSpear" },
            new[] { "SpearThrower", "Spear Thrower" }, false)
    };

    internal static void Apply<T>(
        IDictionary<string, Dictionary<string, T?>> catalogs,
        Func<TemplateAlias, T, bool> valid,
        Func<TemplateAlias, T?> nativeReplacement,
        Action<TemplateAlias, T>? resolved) where T : class
    {
        foreach (var rule in Rules)
        {
            // The indexer throws KeyNotFoundException when no catalog exists for a rule's
            // category.
            var catalog = catalogs[rule.Category];
            T? selected = null;
            // The legacy name is tried first, then the alternates in order. A candidate that fails
            // the valid check lets the search continue.
            foreach (string name in new[] { rule.LegacyName }.Concat(rule.AlternateNames))
                if (TryFind(catalog, name, out var candidate) && valid(rule, candidate!))
                { selected = candidate; break; }

            // Native replacement is used only after exact or match-one-identifier lookup fails.
            if (selected == null && nativeReplacement(rule) is T replacement && valid(rule, replacement))
                selected = replacement;
            // Only optional rules may finish without a template.
            if (selected == null && !rule.Optional)
                throw new MissingMemberException("Required vanilla " + rule.Role +
                    " template unavailable: " + rule.Category + "/" + rule.LegacyName +
                    "; source units: " + string.Join(", ", rule.Units));
            // The result is stored under the legacy name; for an unresolved optional rule it is
            // null. Later rules in the same category see this entry, and resolved also receives
            // the null.
            catalog[rule.LegacyName] = selected;
            resolved?.Invoke(rule, selected!);
        }
    }
}
