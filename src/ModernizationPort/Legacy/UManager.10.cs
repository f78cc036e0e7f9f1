using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UModLoader;
using UModLoader.UPool;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        private string comment;

        /// <summary>
        /// Destroys every box collider and particle component of a cloned weapon model.
        /// </summary>
        private static void ClearWeaponArtefacts(GameObject weapon)
        {
            foreach (BoxCollider collider in weapon.GetComponentsInChildren<BoxCollider>())
            {
                // Destroy with zero delay still takes effect only after the current frame's
                // update, so the components remain visible to other code until then.
                UnityEngine.Object.Destroy(collider, 0.0f);
            }
            foreach (ParticleSystem system in weapon.GetComponentsInChildren<ParticleSystem>())
            {
                UnityEngine.Object.Destroy(system, 0.0f);
            }
            // Renderers are destroyed in their own pass because removing a ParticleSystem does not
            // remove its ParticleSystemRenderer.
            foreach (ParticleSystemRenderer renderer in weapon.GetComponentsInChildren<ParticleSystemRenderer>())
            {
                UnityEngine.Object.Destroy(renderer, 0.0f);
            }
        }

        /// <summary>
        /// Fetches a pooled object by name; null when the pool has no such entry.
        /// </summary>
        private static GameObject PoolObject(string name)
        {
            try
            {
                return MyPool.GetObject(name);
            }
            catch (KeyNotFoundException)
            {
                // A missing name is reported as null, so callers must null-check rather than
                // catch.
                return null;
            }
        }

        /// <summary>
        /// Adds an asset of a loaded category to the pool. Returns null when the
        /// category or the asset is missing, or when the entry cannot be added.
        /// </summary>
        private static GameObject AddPoolObject(string poolName, string category, string assetName)
        {
            try
            {
                if (!ULoader.VDic.ContainsKey(category))
                    return null;
                Dictionary<string, object> host = ULoader.VDic[category];
                if (host == null || !host.ContainsKey(assetName))
                    return null;
                // The cast throws InvalidCastException when the entry is not a GameObject; the
                // catch below turns that into a logged skip and a null return.
                GameObject asset = (GameObject)host[assetName];
                if (asset == null)
                    return null;
                return MyPool.AddObject(poolName, asset, true, HideFlags.DontSave);
            }
            catch (Exception exception)
            {
                // Only the exception type name is logged, so repeated failures stay short in the
                // log.
                PortPlugin.Info("Pool entry skipped: " + poolName + " (" + exception.GetType().Name + ")");
                return null;
            }
        }

    }
}
