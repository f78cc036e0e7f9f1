/*
 * Ensures a unit blueprint's base prefab has enough active seats for its riders before units are
 * created from it. PrepareBlueprint counts MountPos components that are active relative to the
 * base. When there are too few, it clones the base, adds seats copied from the first existing one,
 * checks the count again and swaps the clone into the blueprint. ActiveUnder supplies the activity
 * test for every count.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Landfall.TABS;

namespace ModernizationPort;

/// Prepares decoded boss mounts before Unit.Awake clones them.
internal static class VehicleCompatibility
{
    internal static void PrepareBlueprint(UnitBlueprint blueprint)
    {
        // The selector passes each rider through unchanged. Zero required seats means there is
        // nothing to prepare.
        int required = RuntimeCompatibilityRules.RequiredSeats(
            blueprint.UnitRiders, r => r);
        if (required == 0) return;
        if (!blueprint.UnitBase)
            throw new InvalidOperationException("Vehicle base unavailable: " + blueprint.Entity.Name);

        var original = blueprint.UnitBase;
        // Components on inactive objects are gathered too, then filtered by activity below the
        // base, so a disabled seat branch does not count.
        var seats = original.GetComponentsInChildren<MountPos>(true).Where(p => ActiveUnder(p.transform, original.transform)).ToArray();
        if (seats.Length >= required) return;

        // Preserve the source prefab.
        var prefab = UModLoader.UPool.MyPool.ClonePrivate(original);
        prefab.name = "Modernization/base/" + blueprint.Entity.Name;
        // The count is repeated on the clone, because the earlier array holds seats of the
        // original.
        seats = prefab.GetComponentsInChildren<MountPos>(true).Where(p => ActiveUnder(p.transform, prefab.transform)).ToArray();

        var template = seats.FirstOrDefault();
        var parent = template ? template.transform.parent : null;
        // With no seat to copy, new seats go under the first active rigidbody at its origin, with
        // default field values.
        if (!parent)
        {
            var body = prefab.GetComponentsInChildren<Rigidbody>(true).FirstOrDefault(p => ActiveUnder(p.transform, prefab.transform));
            if (!body)
                throw new InvalidOperationException("Mount rigidbody unavailable: " + blueprint.Entity.Name);
            parent = body.transform;
        }

        // New seats continue from the existing count: with one seat and three required, seats 1
        // and 2 are added.
        for (int i = seats.Length; i < required; i++)
        {
            var go = new GameObject("Modernization seat " + i);
            go.transform.SetParent(parent, false);
            go.transform.localPosition = template
                ? template.transform.localPosition : Vector3.zero;
            go.transform.localRotation = template
                ? template.transform.localRotation : Quaternion.identity;
            var mount = go.AddComponent<MountPos>();
            // Every public instance field is copied, so reference-type values such as arrays and
            // events are shared with the template rather than duplicated.
            if (template)
                foreach (var field in typeof(MountPos).GetFields(BindingFlags.Instance | BindingFlags.Public))
                    field.SetValue(mount, field.GetValue(template));
            // A new seat never lets its rider go.
            mount.neverLetGo = true;
            // These fallbacks take effect only when no template was copied or its values were
            // null.
            mount.explosionsToProtectAgainst ??= Array.Empty<Explosion>();
            mount.riderDieEvent ??= new UnityEngine.Events.UnityEvent();
        }
        // Final check before the clone replaces the base; too few seats throws instead of storing
        // the clone.
        if (prefab.GetComponentsInChildren<MountPos>(true).Count(
                p => ActiveUnder(p.transform, prefab.transform)) < required)
            throw new InvalidOperationException("Vehicle seats remain unavailable: " + blueprint.Entity.Name);
        blueprint.UnitBase = prefab;
        PortPlugin.Info("Vehicle seats prepared: " + blueprint.Entity.Name +
                        "; " + seats.Length + " -> " + required);
    }

    private static bool ActiveUnder(Transform child, Transform root)
    {
        // Walks up from the child and stops at root, whose own active state is not checked. A
        // child outside root is checked all the way to the hierarchy top.
        for (var cur = child; cur && cur != root; cur = cur.parent)
            if (!cur.gameObject.activeSelf) return false;
        return true;
    }

    internal static void HideBody(Unit unit)
    {
        ObviZa.SetMeshRenderers(unit.gameObject, false);
    }
}
