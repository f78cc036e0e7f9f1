using System;
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine.Events;
using ModernizationPort.Legacy;
using HarmonyLib;
using UnityEngine;
using UModLoader;
using UnityEngine.Rendering;
using System.Reflection.Emit;

namespace ModernizationPort.Legacy
{
	public partial class UManager
	{
		private string directory = "Modernization";

		private static UnityEngine.GameObject BoulderThrowArc()
		{
			// Names are tried in order and the first template with a spawnable projectile wins;
			// null if none match.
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
		private static UnityEngine.GameObject TemplateByPrefix(string prefix)
		{
			// Match is case-insensitive and returns whichever matching entry the dictionary
			// enumerates first.
			foreach (KeyValuePair<string, object> item in ULoader.VDic["weapons"])
				if (item.Key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && item.Value is UnityEngine.GameObject template && template) return template;
			return null;
		}

		private static UnityEngine.GameObject RocketLauncherTemplate()
			=> TemplateByPrefix("Rocket launcher") ?? TemplateByPrefix("Rocketlauncher") ?? TemplateByPrefix("Rocket");

		private UnityEngine.GameObject ModernBullet(Unit unit)
		{
			RangeWeapon sourceWeapon = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>();
			UnityEngine.GameObject source = sourceWeapon ? sourceWeapon.ObjectToSpawn : null;
			if (!source) { PortDiagnostics.Info(unit, "modern bullet", "no Musket projectile available"); return null; }
			UnityEngine.GameObject bullet = UnityEngine.Object.Instantiate(source);
			bullet.name = "banana3";
			// Particle effects are stripped so only the mesh, trail and light added below show.
			foreach (UnityEngine.ParticleSystem ps in bullet.GetComponentsInChildren<UnityEngine.ParticleSystem>(true))
				UnityEngine.Object.Destroy(ps);
			foreach (UnityEngine.ParticleSystemRenderer psr in bullet.GetComponentsInChildren<UnityEngine.ParticleSystemRenderer>(true))
				UnityEngine.Object.Destroy(psr);
			// DestroyImmediate removes the pooling component at once, before anything later in
			// this method or the same frame can see it.
			foreach (PooledProjectile pp in bullet.GetComponentsInChildren<PooledProjectile>(true))
				UnityEngine.Object.DestroyImmediate(pp);
			ProjectileHit hit = bullet.GetComponentInChildren<ProjectileHit>();
			// Returns the untouched musket projectile so the unit still fires something.
			if (!hit) { PortDiagnostics.Info(unit, "modern bullet", "Musket projectile has no ProjectileHit"); UnityEngine.Object.Destroy(bullet); return source; }
			ObviZa.SetMeshRenderers(bullet, false);
			ObviZa.SetStaticMesh(bullet, directory + "/heavybullet", 0.05f,
				new UnityEngine.Vector3(90, 0, 0), new UnityEngine.Vector3(0, 0, 0), "ObviZa Mesh Object");
			bullet.transform.localScale = new UnityEngine.Vector3(2f, 2f, 2f);
			// One hit per bullet; reflecting off armor destroys it.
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
			// No gravity and no aim compensation: the bullet flies straight along its launch
			// direction.
			PortRuntime.Optional<MoveTransform>(bullet, unit, c => c.gravity = 0f);
			PortRuntime.Optional<MoveTransform>(bullet, unit, c => { c.rotationFollowVelocity = true; });
			var trail = bullet.AddComponent<TrailRenderer>();
			trail.autodestruct = false;
			trail.endWidth = 0.04f;
			trail.time = 0.01f;
			trail.startWidth = 0.04f;
			// Trail, material and light share one yellow so the tracer reads as a single colour.
			trail.startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
			trail.endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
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
			// EaseInOut from 1 to 1 keeps the light at full intensity for the whole curve.
			bullet.AddComponent<LightCurve>().curve = UnityEngine.AnimationCurve.EaseInOut(0, 1, 1, 1);
			return bullet;
		}

	}

	[UnityEngine.RequireComponent(typeof(UnityEngine.Rigidbody))]
	public class RocketMovement : UnityEngine.MonoBehaviour
	{
		public float speed = 10.0f;
		public float rotSpeed = 4.5f;
		/// <summary>
		/// Thrust multiplier over seconds since spawn: 0.25 at launch rising to 2.5 at 0.75 s, held
		/// at 2.5 after that.
		/// </summary>
		public UnityEngine.AnimationCurve forceCurve = UnityEngine.AnimationCurve.EaseInOut(0.0f, 0.25f, 0.75f, 2.5f);
		private UnityEngine.Vector3 targetPos;
		private float counter = 0.0f;
		private bool done;
		public UnityEngine.GameObject objectToSpawn;
		public bool spawnUpright;
		private TeamHolder teamHolder => GetComponent<TeamHolder>();
		private UnityEngine.Transform target => teamHolder ? teamHolder.target ? teamHolder.target.transform : null : null;
		private void Start()
		{
			// Movement is written straight to the transform, so physics must not push the body;
			// the trigger collider still reports hits.
			GetComponent<UnityEngine.Rigidbody>().isKinematic = true;
			UnityEngine.Collider collider = GetComponent<UnityEngine.Collider>();
			if (!collider) collider = GetComponentInChildren<UnityEngine.Collider>();
			if (!collider) collider = gameObject.AddComponent<UnityEngine.SphereCollider>();
			collider.isTrigger = true;
			// Without a target the rocket homes on a point 50 units ahead of where it spawned.
			targetPos = transform.position + transform.forward * 50f;
		}
		private void Update()
		{
			counter += UnityEngine.Time.deltaTime;
			if (target) targetPos = target.position;
			// Angle is 0..180, so dot runs from 1 facing the target down to 0 facing away, then is
			// clamped to 0.3; a rocket turned fully around still moves at 30% speed instead of
			// stalling.
			float dot = UnityEngine.Mathf.Clamp(1f - UnityEngine.Vector3.Angle(transform.forward, targetPos - transform.position) / 180f, 0.3f, 1f);
			UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(targetPos - transform.position);
			// Lerp factor rotSpeed * deltaTime: 4.5 at 60 fps closes about 7.5% of the remaining
			// angle per frame.
			transform.rotation = UnityEngine.Quaternion.Lerp(transform.rotation, rotation, rotSpeed * UnityEngine.Time.deltaTime);
			transform.position += transform.forward * speed * dot * forceCurve.Evaluate(counter) * UnityEngine.Time.deltaTime;
		}
		private void OnTriggerEnter(UnityEngine.Collider col)
		{
			Landfall.TABS.Unit unit = col.transform.root.GetComponent<Landfall.TABS.Unit>();
			TeamHolder hit = col.GetComponent<TeamHolder>();
			// Colliders of the rocket's own team are ignored, both units found through the hit's
			// root and objects carrying a TeamHolder with the same team.
			if (teamHolder && ((unit && unit.data.team == teamHolder.team) || (hit && hit.team == teamHolder.team))) return;
			// Checked after the team filter so one frame with several enemy overlaps spawns
			// objectToSpawn only once before Destroy takes effect.
			if (done) return;
			done = true;
			if (objectToSpawn)
				UnityEngine.Object.Instantiate(objectToSpawn, transform.position, spawnUpright ? UnityEngine.Quaternion.identity : transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
