/*
 * Plays the Bullet_Shell_FX particle effect found below this object each time the RangeWeapon on
 * the same object shoots, by registering Play as a shoot action in Start.
 */
using UnityEngine;

namespace ModernizationPort;

public class BulletCase2 : MonoBehaviour
{
    private RangeWeapon? rangeWeapon;
    private ParticleSystem? bulletCase2;

    private void Start()
    {
        rangeWeapon = GetComponent<RangeWeapon>();
        var shells = FindChildRecursive(transform, "Bullet_Shell_FX");
        if (!shells) return;

        bulletCase2 = shells.GetComponent<ParticleSystem>();
        // With no ParticleSystem or no RangeWeapon, nothing is registered and the component does
        // nothing.
        if (bulletCase2 && rangeWeapon)
            rangeWeapon.AddShootAction(Play);
    }

    private void Play()
    {
        // Play(true) also starts any child particle systems.
        if (bulletCase2) bulletCase2.Play(true);
    }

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
