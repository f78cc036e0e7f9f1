/*
 * Plays the exampleEffect_FlameThrower particle effect on every shot of the RangeWeapon on the
 * same object. It also moves that effect object under the parent of the first ShootPosition in the
 * children.
 */
using UnityEngine;

namespace ModernizationPort;

public class Flamethrow : MonoBehaviour
{
    private RangeWeapon? rangeWeapon;
    private ParticleSystem? flamethrow;

    private void Start()
    {
        rangeWeapon = GetComponent<RangeWeapon>();
        var fxObj = FindChildRecursive(transform, "exampleEffect_FlameThrower");
        if (!fxObj) return;

        flamethrow = fxObj.GetComponent<ParticleSystem>();
        if (flamethrow && rangeWeapon)
            rangeWeapon.AddShootAction(Play);

        // This reparenting runs whenever the effect object exists, even when no shoot action was
        // registered. SetParent keeps the effect's world position.
        var shootPos = GetComponentInChildren<ShootPosition>();
        if (shootPos && shootPos.transform.parent)
            fxObj.SetParent(shootPos.transform.parent);
    }

    private void Play()
    {
        if (flamethrow) flamethrow.Play(true);
    }

    /// <summary>
    /// Returns the first match in depth-first order, testing the node itself first.
    /// </summary>
    private static Transform? FindChildRecursive(Transform parent, string name)
    {
        if (parent.name == name) return parent;
        for (int i = 0; i < parent.childCount; i++)
        {
            var result = FindChildRecursive(parent.GetChild(i), name);
            if (result) return result;
        }
        return null;
    }
}
