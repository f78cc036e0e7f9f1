/*
 * Plays the particle system on a descendant named Flame each time the RangeWeapon on the same
 * object shoots, by adding Play to its shoot actions during Start.
 */
using UnityEngine;

namespace ModernizationPort;

public class Flame : MonoBehaviour
{
    private RangeWeapon? rangeWeapon;
    private ParticleSystem? flame;

    private void Start()
    {
        rangeWeapon = GetComponent<RangeWeapon>();
        var flameObj = FindChildRecursive(transform, "Flame");
        if (!flameObj) return;

        flame = flameObj.GetComponent<ParticleSystem>();
        if (flame && rangeWeapon)
            rangeWeapon.AddShootAction(Play);
    }

    private void Play()
    {
        // The check guards against the particle object having been destroyed after registration.
        if (flame) flame.Play(true);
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
