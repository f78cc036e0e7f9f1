using System;
using UnityEngine;

namespace ModernizationPort {
	/// <summary>
	/// Harmony patch on the game's equip of one weapon: the weapon edits run first, then an owned
	/// unit's ranged weapon gets a private copy of the projectile it fires after those edits.
	/// </summary>
	[HarmonyLib.HarmonyPatch (typeof (Landfall.TABS.UnitBlueprint), "SetWeapon")]
	static class WeaponHook {
		static void Postfix (Landfall.TABS.Unit unit, Landfall.TABS.Team team, HoldingHandler.HandType hand, GameObject __result)
		{
			if (!PortPlugin.Ready || !PortRuntime.Owns (unit) || !__result) return;
			try {
				var range = __result.GetComponent<RangeWeapon> ();
				PortPlugin.Manager.EditWeapons (__result, hand, team, unit, __result.GetComponent<MeleeWeapon> (), range, null);
				if (range) PortRuntime.IsolateProjectile (range, unit);
			} catch (Exception e) { PortPlugin.Report ("Weapon setup for " + unit.unitBlueprint.Entity.Name, e); }
		}
	}

	/// <summary>
	/// Harmony patch on the game's spawn of one of a blueprint's objectsToSpawnAsChildren, with the
	/// move's index in that array.
	/// </summary>
	[HarmonyLib.HarmonyPatch (typeof (Landfall.TABS.UnitBlueprint), "SpawnMove")]
	static class MoveHook {
		static void Postfix (Landfall.TABS.Unit unit, int index, GameObject __result)
		{
			if (!PortPlugin.Ready || !PortRuntime.Owns (unit) || !__result) return;
			try { PortPlugin.Manager.EditCombatMoves (__result, index, unit, null); }
			catch (Exception e) { PortPlugin.Report ("Move setup for " + unit.unitBlueprint.Entity.Name, e); }
		}
	}

	/// <summary>
	/// Harmony patch on the game's spawn of one of a blueprint's m_props: the index counts the props
	/// spawned on this unit, then the mirrored copies take the prop's colours.
	/// </summary>
	[HarmonyLib.HarmonyPatch (typeof (Landfall.TABS.UnitBlueprint), "SpawnProp")]
	static class PropHook {
		static void Postfix (Landfall.TABS.Unit unit, PropItemData data, GameObject __result)
		{
			if (!PortPlugin.Ready || !PortRuntime.Owns (unit) || !__result) return;
			try {
				var index = PortRuntime.Ensure<PortUnitState> (unit.gameObject).NextPropIndex++;
				PortPlugin.Manager.EditClothes (__result, __result.GetComponent<Landfall.TABS.CharacterItem> (), data, unit, index, null);
				PortRuntime.MirrorClothingColours (__result);
			} catch (Exception e) { PortPlugin.Report ("Clothing setup for " + unit.unitBlueprint.Entity.Name, e); }
		}
	}
}
