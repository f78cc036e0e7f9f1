using System.Collections.Generic;
using UnityEngine;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        // Strip box colliders, particle systems and particle renderers from a weapon and its children.
        private static void ClearWeaponArtefacts(GameObject weapon)
        {
            foreach (BoxCollider box in weapon.GetComponentsInChildren<BoxCollider>())
            {
                // Destroy is deferred to the end of the frame, so the components are still present
                // until then.
                UnityEngine.Object.Destroy(box);
            }
            foreach (ParticleSystem particles in weapon.GetComponentsInChildren<ParticleSystem>())
            {
                UnityEngine.Object.Destroy(particles);
            }
            foreach (ParticleSystemRenderer particleRenderer in weapon.GetComponentsInChildren<ParticleSystemRenderer>())
            {
                UnityEngine.Object.Destroy(particleRenderer);
            }
        }

        // Pooled object for a name, or null when the name is not pooled.
        private static GameObject PoolObject(string name)
        {
            try
            {
                return UModLoader.UPool.MyPool.GetObject(name);
            }
            catch (KeyNotFoundException)
            {
                // A missing name yields null rather than an exception, so callers must check the
                // result.
                return null;
            }
        }

        // Private clone of a live instance, renamed to the given template name.
        private static GameObject CloneAsTemplate(GameObject source, string name)
        {
            // Unity's bool conversion also treats destroyed objects as missing, not just null
            // references.
            if (!source)
            {
                return null;
            }
            GameObject template = UModLoader.UPool.MyPool.ClonePrivate(source);
            // ClonePrivate may hand back nothing; the rename below needs a live object, so null is
            // passed through to the caller.
            if (!template)
            {
                return null;
            }
            template.name = name;
            return template;
        }

        // Adds a loaded asset to the pool; missing entries are skipped and failures logged.
        private static GameObject AddPoolObject(string poolName, string category, string assetName)
        {
            try
            {
                if (!UModLoader.ULoader.VDic.ContainsKey(category))
                {
                    return null;
                }
                Dictionary<string, object> assets = UModLoader.ULoader.VDic[category];
                if (assets == null || !assets.ContainsKey(assetName))
                {
                    return null;
                }
                // The cast throws when the stored asset is not a GameObject; the catch below then
                // logs the entry and returns null.
                GameObject asset = (GameObject)assets[assetName];
                if (!asset)
                {
                    return null;
                }
                // Pool entry is created with DontSave hide flags, so it is not written out with
                // the scene; true makes AddObject pool a copy of the asset.
                return UModLoader.UPool.MyPool.AddObject(poolName, asset, true, HideFlags.DontSave);
            }
            catch (System.Exception ex)
            {
                PortPlugin.Info("Pool entry skipped: " + poolName + " (" + ex.GetType().Name + ")");
                return null;
            }
        }
    }
}
