/*
 * Loads the mod in two stages. Awake keeps the plug-in object for logging and applies every
 * Harmony patch in the assembly, and only once per process. Start prepares the loader on the
 * game's content database, checks the legacy templates, builds a UManager, runs every created unit
 * through it and only then sets Ready. Any failure in Start rolls the loader back and is logged.
 * PortDiagnostics sends per-unit notes through one shared gate, and NativeTemplateAdapter finds
 * game objects for legacy template names by the role they play.
 */
using System;
using System.Linq;
using BepInEx;
using UnityEngine;

namespace ModernizationPort {
	/// <summary>
	/// The BepInEx plug-in: Awake applies every Harmony patch of this assembly, Start runs the load
	/// sequence against the game's content database.
	/// </summary>
	[BepInPlugin ("modernization.port", "Modernization", "1.0.0")]
	public sealed class PortPlugin : BaseUnityPlugin {
		static PortPlugin instance;
		static HarmonyLib.Harmony harmony;
		internal static bool Ready { get; private set; }
		internal static Legacy.UManager Manager { get; private set; }
		/// <summary>
		/// The Unity bool test also fails for a destroyed plug-in, so Log is null then, and before
		/// Awake, and Info and Report write nothing.
		/// </summary>
		internal static BepInEx.Logging.ManualLogSource Log { get { return instance ? instance.Logger : null; } }

		internal static void Info (string message) { Log?.LogInfo (message); }
		internal static void Report (string context, Exception error) { Log?.LogError (context + " failed: " + error); }

		void Awake ()
		{
			instance = this;
			// harmony is static, so a second plug-in object takes over logging but never applies
			// the patches twice.
			if (harmony != null) return;
			harmony = new HarmonyLib.Harmony ("modernization.port");
			harmony.PatchAll (typeof (PortPlugin).Assembly);
		}

		void Start ()
		{
			if (Ready) return;
			try {
				UModLoader.ULoader.Prepare (DM.ContentDatabase.Instance ());
				LegacyTemplates.Validate ();
				Manager = new Legacy.UManager ();
				Manager.Init (null);
				// This snapshot makes both passes below walk the same units, and every blueprint
				// is edited before any vehicle is prepared.
				var created = UModLoader.ULoader.CreatedUnits.ToArray ();
				foreach (var unit in created) Manager.EditBlueprint (unit, UModLoader.ULoader.VDic, null);
				// Only units with at least one rider are prepared; a null or empty rider list is
				// skipped.
				foreach (var unit in created) if (unit.UnitRiders != null && unit.UnitRiders.Length > 0) VehicleCompatibility.PrepareBlueprint (unit);
				PortRuntime.RegisterSounds (ServiceLocator.GetService<SoundPlayer> ().soundBank);
				// Ready is set last, so after any exception above it stays false and the next
				// Start repeats the whole load.
				Ready = true;
			} catch (Exception e) {
				// Rollback runs before the report for a failure in any step above, Prepare
				// included.
				UModLoader.ULoader.Rollback ();
				Report ("Loading Modernization", e);
			}
		}
	}

	/// <summary>
	/// Per-unit notes, each unit and issue once, through one gate for the whole session.
	/// </summary>
	internal static class PortDiagnostics {
		internal const int Limit = 500;
		/// <summary>
		/// One gate serves every unit for the whole session; a null line from Admit means nothing
		/// is logged.
		/// </summary>
		static readonly DiagnosticGate gate = new DiagnosticGate (Limit);

		/// <summary>
		/// The result is null when the unit, its blueprint or its entity is missing, and the Unity
		/// bool tests treat destroyed objects as missing too.
		/// </summary>
		static string Name (Landfall.TABS.Unit unit)
		{ return unit && unit.unitBlueprint && unit.unitBlueprint.Entity != null ? unit.unitBlueprint.Entity.Name : null; }

		internal static void Info (Landfall.TABS.Unit unit, string issue, string detail = null)
		{ var line = gate.Admit (Name (unit), issue, detail); if (line != null) PortPlugin.Info (line); }

		internal static void Warn (Landfall.TABS.Unit unit, string issue, string detail)
		{ var line = gate.Admit (Name (unit), issue, detail); if (line != null) PortPlugin.Log?.LogWarning (line); }
	}

	/// <summary>
	/// Resolves the legacy template names of TemplateCompatibility over the loader's catalogs.
	/// </summary>
	internal static class NativeTemplateAdapter {
		internal static void Apply ()
		{
			// Fills and NativeReplacement are passed as the match test and the replacement source.
			// The callback logs each rule with the chosen object's name, or "none" when the value
			// is not a live Unity object.
			TemplateCompatibility.Apply<object> (UModLoader.ULoader.VDic, Fills, NativeReplacement, (rule, value) =>
				PortPlugin.Info ("Template " + rule.Category + "/" + rule.LegacyName + " -> " + (value is UnityEngine.Object o && o ? o.name : "none")));
		}

		static bool Fills (TemplateAlias rule, object candidate)
		{
			var go = candidate as GameObject;
			if (!go) return false;
			switch (rule.Role) {
			case TemplateRole.Ranged: return go.GetComponentInChildren<RangeWeapon> (true);
			// The game's shields are melee weapons too; they are told apart by the hand that holds them.
			case TemplateRole.Melee:
			// Melee and Shield share one test, so an object that also holds a RangeWeapon, even in
			// an inactive child, counts only as Ranged.
			case TemplateRole.Shield: return go.GetComponentInChildren<MeleeWeapon> (true) && !go.GetComponentInChildren<RangeWeapon> (true);
			case TemplateRole.Shoes: var item = go.GetComponentInChildren<Landfall.TABS.CharacterItem> (true); return item && item.GearT == UnitRig.GearType.Foot;
			default: return false;
			}
		}

		static object NativeReplacement (TemplateAlias rule)
		{
			// Units are tried in the rule's order and the first blueprint holding a matching item
			// wins; missing names and entries that are not blueprints are skipped.
			foreach (var name in rule.Units) {
				object value;
				if (!UModLoader.ULoader.VDic ["blueprints"].TryGetValue (name, out value)) continue;
				var unit = value as Landfall.TABS.UnitBlueprint;
				if (!unit) continue;
				// Clothes are searched among the props, which are empty when m_props is null.
				// Shields are looked for only in the left hand, and other weapons are tried in the
				// right hand before the left. An empty hand fails Fills because it is not a
				// GameObject.
				var own = rule.Category == "clothes" ? unit.m_props ?? new GameObject [0]
					: rule.Role == TemplateRole.Shield ? new [] { unit.LeftWeapon } : new [] { unit.RightWeapon, unit.LeftWeapon };
				var match = own.FirstOrDefault (item => Fills (rule, item));
				if (match) return match;
			}
			return null;
		}
	}
}
