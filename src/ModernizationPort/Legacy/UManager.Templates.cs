/*
 * Finds weapon templates in the loader's "weapons" collection by exact key or by case-insensitive
 * prefix, and builds a customised bullet for a unit. ModernBullet clones the projectile spawned by
 * legacy template 44's RangeWeapon and strips its particle and pooling components. It then
 * replaces the mesh, retunes the hit settings and adds a yellow trail, point light and LightCurve.
 * With no source projectile it logs a diagnostic and returns null; if the clone lacks
 * ProjectileHit, it destroys the clone and returns the source itself.
 */
using System;
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine;
using UModLoader;

namespace ModernizationPort.Legacy
{
	public partial class UManager
	{
		/// <summary>
		/// Asset path prefix; ModernBullet joins it with "/" to form paths such as
		/// "Modernization/heavybullet" and "Modernization/bullethit".
		/// </summary>
		private string directory = "Modernization";

		/// <summary>
		/// Tries the candidate keys in order and returns the ObjectToSpawn of the first template
		/// whose RangeWeapon has one, or null if none does.
		/// </summary>
		private static UnityEngine.GameObject BoulderThrowArc()
		{
			foreach (string name in new[] {"BoulderThrow", "Boulder Throw", "Thrower_Boulder", "Thrower_Boulder_1 Weapons_VB"})
			{
				if (ULoader.VDic["weapons"].TryGetValue(name, out var value) && value is UnityEngine.GameObject template && template)
				{
					RangeWeapon weapon = template.GetComponent<RangeWeapon>();
					if (weapon && weapon.ObjectToSpawn) return weapon.ObjectToSpawn;
				}
			}
			return null;
		}

		private static UnityEngine.GameObject FlintlockTemplate() => TemplateByPrefix("FlintlockCaptain");
		/// <summary>
		/// Returns the first live GameObject whose key starts with prefix, ignoring case; when
		/// several keys match, the collection's enumeration order decides.
		/// </summary>
		private static UnityEngine.GameObject TemplateByPrefix(string prefix)
		{
			foreach (KeyValuePair<string, object> item in ULoader.VDic["weapons"])
				if (item.Key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && item.Value is UnityEngine.GameObject template && template) return template;
			return null;
		}

		/// <summary>
		/// Falls back from longer to shorter prefixes, so "Rocket" is tried last and matches any
		/// key that starts with it.
		/// </summary>
		private static UnityEngine.GameObject RocketLauncherTemplate()
			=> TemplateByPrefix("Rocket launcher") ?? TemplateByPrefix("Rocketlauncher") ?? TemplateByPrefix("Rocket");

		private UnityEngine.GameObject ModernBullet(Unit unit)
		{
			// GetComponentInChildren also searches the root object itself.
			RangeWeapon sourceWeapon = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>();
			UnityEngine.GameObject source = sourceWeapon ? sourceWeapon.ObjectToSpawn : null;
			if (!source) { PortDiagnostics.Info(unit, "modern bullet", "no Musket projectile available"); return null; }
			UnityEngine.GameObject bullet = UnityEngine.Object.Instantiate(source);
			bullet.name = "banana3";
			foreach (UnityEngine.ParticleSystem ps in bullet.GetComponentsInChildren<UnityEngine.ParticleSystem>(true))
				UnityEngine.Object.Destroy(ps);
			foreach (UnityEngine.ParticleSystemRenderer psr in bullet.GetComponentsInChildren<UnityEngine.ParticleSystemRenderer>(true))
				UnityEngine.Object.Destroy(psr);
			foreach (PooledProjectile pp in bullet.GetComponentsInChildren<PooledProjectile>(true))
				UnityEngine.Object.DestroyImmediate(pp);
			ProjectileHit hit = bullet.GetComponentInChildren<ProjectileHit>();
			// On this path the caller gets the original projectile, not a copy, so any later
			// change to it affects the source template.
			if (!hit) { PortDiagnostics.Info(unit, "modern bullet", "Musket projectile has no ProjectileHit"); UnityEngine.Object.Destroy(bullet); return source; }
			ObviZa.SetMeshRenderers(bullet, false);
			ObviZa.SetStaticMesh(bullet, directory + "/heavybullet", 0.05f,
				new UnityEngine.Vector3(90, 0, 0), new UnityEngine.Vector3(0, 0, 0), "ObviZa Mesh Object");
			bullet.transform.localScale = new UnityEngine.Vector3(2f, 2f, 2f);
			hit.allowedHits = 1;
			hit.stopAditionalHitsOnArmor = false;
			hit.destroyOnRefect = true;
			hit.damage = 20f;
			hit.force = 20f;
			hit.SoundRef = directory + "/bullethit";
			hit.objectsToSpawn = new[] {new ObjectToSpawn{objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")}};
			PortRuntime.Optional<Compensation>(bullet, unit, c => { c.rangePow = 1f; });
			PortRuntime.Optional<Compensation>(bullet, unit, c => { c.velocityPrediction = 0f; });
			PortRuntime.Optional<Compensation>(bullet, unit, c => { c.upwardsRangeCompensation = 0f; });
			PortRuntime.Optional<Compensation>(bullet, unit, c => { c.positionPredictionAmount = 0f; });
			PortRuntime.Optional<MoveTransform>(bullet, unit, c => c.gravity = 0f);
			PortRuntime.Optional<MoveTransform>(bullet, unit, c => { c.rotationFollowVelocity = true; });
			var trail = bullet.AddComponent<TrailRenderer>();
			trail.autodestruct = false;
			trail.endWidth = 0.04f;
			trail.time = 0.01f;
			trail.startWidth = 0.04f;
			trail.startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
			trail.endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
			// Guarded because the new renderer's material may be null.
			if (trail.material) trail.material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
			trail.emitting = true;
			trail.enabled = true;
			trail.receiveShadows = false;
			trail.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
			trail.allowOcclusionWhenDynamic = true;
			trail.motionVectorGenerationMode = MotionVectorGenerationMode.Object;
			trail.rendererPriority = 0;
			trail.minVertexDistance = 0.1f;
			trail.alignment = LineAlignment.View;
			trail.shadowBias = 0.5f;
			trail.lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
			Light light = bullet.AddComponent<Light>();
			light.type = LightType.Point;
			light.range = 2.5f;
			light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
			light.intensity = 1f;
			// EaseInOut(0, 1, 1, 1) runs from value 1 to value 1, giving a flat curve that stays
			// at 1 from time 0 to time 1.
			bullet.AddComponent<LightCurve>().curve = UnityEngine.AnimationCurve.EaseInOut(0, 1, 1, 1);
			return bullet;
		}

	}
}
