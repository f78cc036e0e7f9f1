/*
 * Plays a MuzzleFlash particle effect on every shot of the RangeWeapon on the same object. It also
 * moves the flash object under the parent of the first ShootPosition found in the children. The
 * reparenting runs whenever the flash object exists, even if no ParticleSystem or RangeWeapon was
 * found.
 */
using UnityEngine;

namespace ModernizationPort;

public class MuzzleFlash : MonoBehaviour
{
    private RangeWeapon? rangeWeapon;
    private ParticleSystem? muzzleFlash;

    private void Start()
    {
        rangeWeapon = GetComponent<RangeWeapon>();
        var flash = FindChildRecursive(transform, "MuzzleFlash");
        if (flash)
        {
            muzzleFlash = flash.GetComponent<ParticleSystem>();
            if (muzzleFlash && rangeWeapon)
                rangeWeapon.AddShootAction(Play);
        }

        if (flash)
        {
            var shootPos = GetComponentInChildren<ShootPosition>();
            // SetParent keeps the world position. The parent comparison skips the call when the
            // flash already sits under that parent.
            if (shootPos && shootPos.transform.parent && flash.parent != shootPos.transform.parent)
                flash.SetParent(shootPos.transform.parent);
        }
    }

    private void Play()
    {
        if (muzzleFlash) muzzleFlash.Play(true);
    }

    /// <summary>
    /// Depth-first, self before children; null when no descendant has the name.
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
