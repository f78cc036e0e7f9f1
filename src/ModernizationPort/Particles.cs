using UnityEngine;

namespace ModernizationPort;

public class Particles : MonoBehaviour
{
    private RangeWeapon? rangeWeapon;
    private ParticleSystem? particles;

    private void Start()
    {
        rangeWeapon = GetComponent<RangeWeapon>();
        // The first "Particles" found depth-first, possibly this object itself, is used.
        var particlesObj = FindChildRecursive(transform, "Particles");
        if (!particlesObj) return;

        particles = particlesObj.GetComponent<ParticleSystem>();
        if (particles && rangeWeapon)
            rangeWeapon.AddShootAction(Play);
    }

    private void Play()
    {
        // Play(true) includes child particle systems of the matched object.
        if (particles) particles.Play(true);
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
