/*
 * Harmony prefixes that guard two game methods for units owned by PortRuntime; any other unit gets
 * the original method by returning true. DodgeMoveHook fills DodgeMove's private data and allRigs
 * fields from the owning unit before DoMove runs, or skips DoMove when RuntimeCompatibilityRules
 * rejects the dodge. MountUpdateHook skips Mount.Update until the mount rule allows it.
 */
using System;
using System.Reflection;
using HarmonyLib;
using UnityEngine;
using Landfall.TABS;

namespace ModernizationPort;

[HarmonyPatch(typeof(DodgeMove), "DoMove", typeof(Rigidbody), typeof(Rigidbody), typeof(DataHandler))]
internal static class DodgeMoveHook
{
    /// <summary>
    /// Reflection handles for DodgeMove's private fields, resolved once when the class is
    /// initialised.
    /// </summary>
    static readonly FieldInfo Data = AccessTools.Field(typeof(DodgeMove), "data");
    static readonly FieldInfo Rigs = AccessTools.Field(typeof(DodgeMove), "allRigs");
    static bool Prefix(DodgeMove __instance)
    {
        var unit = __instance.GetComponentInParent<Unit>();
        if (!PortRuntime.Owns(unit)) return true;
        bool active = __instance.isActiveAndEnabled;
        if (!RuntimeCompatibilityRules.CanDodge(active, unit.data, unit.data && unit.data.allRigs))
        {
            // The warning is only logged for an active component, but DoMove is skipped either
            // way.
            if (active) PortDiagnostics.Warn(unit, "DodgeMove skipped: unit data or ragdoll holder missing", __instance.name);
            return false;
        }
        Data.SetValue(__instance, unit.data); Rigs.SetValue(__instance, unit.data.allRigs);
        // A null moves array counts as empty. The retargeting edits the move instances in place,
        // so the change stays for later calls.
        foreach (var move in __instance.moves ?? Array.Empty<CombatMoveDataInstance>())
            if (move != null && move.rigidbodyToMove == CombatMoveDataInstance.RigidBodyToMove.OnlyMe && !unit.data.head)
            {
                // Units without a head move their main body instead.
                move.rigidbodyToMove = CombatMoveDataInstance.RigidBodyToMove.HeadForward;
                move.specificRig = unit.data.mainRig;
            }
        return true;
    }
}

[HarmonyPatch(typeof(Mount), "Update")]
internal static class MountUpdateHook
{
    static bool Prefix(Mount __instance)
    {
        var unit = __instance.GetComponent<Unit>();
        if (!PortRuntime.Owns(unit)) return true;
        if (RuntimeCompatibilityRules.CanUpdateMount(__instance.IsMounted, __instance.OtherData)) return true;
        // Returning false skips the original Update, and this message is logged on each skipped
        // call.
        PortDiagnostics.Info(unit, "Mount.Update deferred: rider has not entered a seat yet");
        return false;
    }
}
