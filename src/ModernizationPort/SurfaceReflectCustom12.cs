/*
 * A surface reflection that sends a hitting projectile back with reduced speed and spawns an
 * optional slice effect at the hit point.
 */
using UnityEngine;

namespace ModernizationPort;

public class SurfaceReflectCustom12 : SurfaceReflect
{
    public GameObject? sliceEffect;

    public override bool DoEffect(HitData hit, GameObject projectile)
    {
        if (!enabled || !projectile) return false;

        var mover = projectile.GetComponentInChildren<MoveTransform>();
        // Random.Range picks a factor between -1 and -0.1. A velocity of (10, 0, 0) scaled by -0.5
        // becomes (-5, 0, 0), so it is reversed and slowed.
        if (mover) mover.velocity *= Random.Range(-0.1f, -1f);

        var rayTrail = projectile.GetComponentInChildren<RaycastTrail>();
        if (rayTrail) rayTrail.ignoredFrames = 2;

        // The slice effect faces along the projectile's forward direction at the hit point.
        PlaySlice(hit.point, Quaternion.LookRotation(projectile.transform.forward));
        return true;
    }

    private void PlaySlice(Vector3 pos, Quaternion rot)
    {
        // Without a slice effect assigned, the reflection still happens.
        if (!sliceEffect) return;
        var fx = Instantiate(sliceEffect, pos, rot);
        if (fx) fx.transform.SetPositionAndRotation(pos, rot);
    }
}
