/*
 * Plays a shell-ejection particle effect each time the weapon on the same object shoots. Start
 * finds a descendant named FX_Bullet_Shells_01, takes its ParticleSystem and adds Play to the
 * RangeWeapon's shoot actions.
 */
using UnityEngine;

namespace ModernizationPort;

public class BulletCase : MonoBehaviour
{
    private RangeWeapon? rangeWeapon;
    private ParticleSystem? bulletCase;
    public GameObject? sliceEffect;

    private void Start()
    {
        rangeWeapon = GetComponent<RangeWeapon>();
        var shells = FindChildRecursive(transform, "FX_Bullet_Shells_01");
        if (!shells) return;

        bulletCase = shells.GetComponent<ParticleSystem>();
        // Play is registered only when both the ParticleSystem and the RangeWeapon exist;
        // otherwise the effect never plays.
        if (bulletCase && rangeWeapon)
            rangeWeapon.AddShootAction(Play);
    }

    private void Play()
    {
        if (bulletCase) bulletCase.Play(true);
    }

    /// <summary>
    /// Depth-first search that tests the node itself before its children, so the first match in
    /// child order wins; it returns null when nothing matches.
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
