/*
 * Plays the particle system on a descendant named Smoke whenever the RangeWeapon on the same
 * object shoots, by registering Play as a shoot action in Start.
 */
using UnityEngine;

namespace ModernizationPort;

public class Smoke : MonoBehaviour
{
    private RangeWeapon? rangeWeapon;
    private ParticleSystem? smoke;

    private void Start()
    {
        rangeWeapon = GetComponent<RangeWeapon>();
        var smokeObj = FindChildRecursive(transform, "Smoke");
        if (!smokeObj) return;

        smoke = smokeObj.GetComponent<ParticleSystem>();
        // If either component is missing, nothing is registered and the smoke never plays.
        if (smoke && rangeWeapon)
            rangeWeapon.AddShootAction(Play);
    }

    private void Play()
    {
        if (smoke) smoke.Play(true);
    }

    /// <summary>
    /// The node itself is tested before its children, depth first.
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
