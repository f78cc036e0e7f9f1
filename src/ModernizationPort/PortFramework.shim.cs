/*
 * Holds plain-value helpers with no Unity types: rule predicates that the runtime code calls, a
 * gate that throttles repeated diagnostics, and an immutable record describing a legacy template
 * alias. The health rules work together, so +Infinity blueprint health marks a structure and any
 * non-finite health is replaced by StructureHealth.
 */
using System;
using System.Collections.Generic;

namespace ModernizationPort {
	// Pure rule predicates used by the runtime code.
	internal static class RuntimeCompatibilityRules {
		internal const float StructureHealth = 100000f;

		// Preserve any intended seat gaps, but never expose arrays whose
		// trailing entries cannot be spawned.
		internal static int RequiredSeats<T> (T[] riders, Func<T, bool> exists)
		{
			// Trims only trailing entries that fail exists. For example, [A, missing, B, missing]
			// gives 3 and keeps the inner gap, while a null array gives 0.
			int count = riders == null ? 0 : riders.Length;
			while (count > 0 && !exists (riders[count - 1])) count--;
			return count;
		}

		internal static int MaterialSlots (int submeshes, int materials)
		{
			// Negative counts throw; otherwise the smaller count is returned, so 3 submeshes and 5
			// materials give 3.
			if (submeshes < 0 || materials < 0) throw new ArgumentOutOfRangeException ();
			return Math.Min (submeshes, materials);
		}

		internal static bool CanDodge (bool enabled, bool data, bool rigidbodies)
			{ return enabled && data && rigidbodies; }
		internal static bool CanUpdateMount (bool mounted, bool otherData)
			{ return mounted || otherData; }
		internal static bool NeedsBlockAnchor (bool hasWeaponHandler, bool meleeRight, bool meleeLeft, int collectedRigs, bool hasLeftHand)
			{ return hasWeaponHandler && !meleeRight && !meleeLeft && collectedRigs == 0 && !hasLeftHand; }

		// Blueprints with +Infinity health are treated as indestructible.
		internal static bool IsIndestructible (float blueprintHealth)
			{ return float.IsPositiveInfinity (blueprintHealth); }

		// A zero, NaN or infinite scale component is not kept.
		internal static bool CanKeepWorldScale (float x, float y, float z)
			{ return Math.Abs (x) > 0.000001f && Math.Abs (y) > 0.000001f && Math.Abs (z) > 0.000001f
				&& !float.IsNaN (x + y + z) && !float.IsInfinity (x + y + z); }

		// NaN or infinite health is replaced by StructureHealth.
		internal static float FiniteHealth (float value)
			{ return !float.IsNaN (value) && !float.IsInfinity (value) ? value : StructureHealth; }
	}

	/// <summary>
	/// Admits each distinct unit-and-issue pair once, up to limit pairs. With limit 2: A/x gives a
	/// message, A/x again gives null, B/y gives a message, C/z gives the suppression notice, and
	/// D/w gives null.
	/// </summary>
	internal sealed class DiagnosticGate {
		readonly int limit;
		readonly HashSet<string> seen = new HashSet<string> (StringComparer.Ordinal);
		bool overflowReported;
		/// <summary>
		/// A limit below 1 becomes 1.
		/// </summary>
		internal DiagnosticGate (int limit) { this.limit = Math.Max (1, limit); }
		internal int Count { get { return seen.Count; } }
		internal string Admit (string unit, string issue, string detail)
		{
			// The detail is not part of the key, so the same issue with a different detail is
			// still suppressed; null parts become "?".
			var key = (unit ?? "?") + "\n" + (issue ?? "?");
			if (seen.Contains (key)) return null;
			if (seen.Count >= limit) {
				if (overflowReported) return null;
				overflowReported = true;
				return "Further unit diagnostics suppressed after " + limit + " distinct reports.";
			}
			seen.Add (key);
			return "[unit: " + (String.IsNullOrEmpty (unit) ? "?" : unit) + "] " + issue + (String.IsNullOrEmpty (detail) ? "" : ": " + detail);
		}
	}

	/// <summary>
	/// Immutable once built; the name arrays are stored as passed, without copying.
	/// </summary>
	internal sealed class TemplateAlias {
		internal readonly string Category, LegacyName;
		internal readonly string[] AlternateNames, Units;
		internal readonly TemplateRole Role;
		internal readonly bool Optional;
		internal TemplateAlias (string category, string name, TemplateRole role, string[] alternatives, string[] units, bool optional = false)
		{ Category = category; LegacyName = name; Role = role; AlternateNames = alternatives; Units = units; Optional = optional; }
	}
}
