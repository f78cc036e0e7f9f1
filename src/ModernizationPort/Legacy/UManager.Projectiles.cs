/*
 * Rewrites a just-created projectile and its ProjectileHit to suit the unit that fired it, and
 * picks the changes by comparing the unit's mod name with a fixed list of names. For bullet-style
 * names it removes the particle effects, puts a mesh on the projectile, adds a trail and a point
 * light, and sets damage, force, hit rules, sound, hit effects and aim compensation. For
 * rocket-style names it attaches a bundle model and a RocketMovement that holds a pooled object to
 * spawn. For reinforcer names it rolls a random index and adds a USpawner holding one unit
 * blueprint from the loader's table. Everything reads the directory field, the object pool or that
 * table.
 */
using System.Collections.Generic;
using UnityEngine;
using UModLoader;

namespace ModernizationPort.Legacy {
public partial class UManager
{
	/// <summary>
	/// Reworks one freshly made projectile to match the unit that fired it, picked by the unit's
	/// mod name. proj is the projectile object and projhit its hit settings. unit must be non-null
	/// and have an Entity, because every branch test reads unit.Entity. A unit whose name matches
	/// no branch leaves proj exactly as it came. Bundle and mesh paths are built by prefixing the
	/// directory field.
	/// </summary>
	public void EditProjectiles(GameObject proj, ProjectileHit projhit, Landfall.TABS.Unit unit, Landfall.TABS.LandfallUnitDatabase db)
	{
			// These tests are separate ifs, not an else-if chain, so every name is compared on
			// every call. The == on strings compares by value. ModName(unit.Entity) is worked out
			// again for each test.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower"))
			{

				// Assigned outright, not multiplied, so the prefab's own scale is replaced by a
				// flat 2 × 0.1 × 2.
				proj.transform.localScale = new Vector3(2, 0.1f, 2);
				// The second vector here is (0, 0.1, 0.7). It is the only non-zero second vector
				// among the SetBundleObject calls in this method, since every missile branch
				// passes (0, 0, 0) there. As in every bundle call, the last argument repeats the
				// path without the directory prefix.
				proj.SetBundleObject(directory + "/particlesystems/exampleEffect_Fire", 1, new Vector3(0, 0, 0), new Vector3(0, 0.1f, 0.7f), "/particlesystems/exampleEffect_Fire");
				// This uses AddComponent, as Pac3 and the other guided missiles do. The Tank rider
				// 4 to 9 and RPG branches get the same component through Ensure instead.
				proj.AddComponent<RemoveAfterSeconds>().shrink = true;
				// GetComponentInChildren searches proj before its children. With a single
				// RemoveAfterSeconds on proj, it returns the one just added, giving a 5 second
				// life.
				proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 5;
				// Called after SetBundleObject, so it also sees whatever that call attached.
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();
				// The loop walks every particle system the lookup returned, nested ones included.
				// If proj has no active particle systems, the array is empty and the body never
				// runs. The flame then keeps its bundle model and FlameMovement but gets none of
				// the size, speed or collision changes.
				for (int i = 0; i < particleSystems.Length; i++)
				{

					// Particle system modules are structs that write straight through to the live
					// system. Setting fields on this local copy changes the effect without
					// assigning it back.
					ParticleSystem.MainModule main = particleSystems[i].main;

					// This is an assignment, not a multiply. Every system ends with a start size
					// multiplier of exactly 0.02, whatever it had before, while simulationSpeed on
					// the next step is scaled from its current value.
					main.startSizeMultiplier = 0.02f;
					// Multiplies, so a system at speed 1 runs at 5, and one already at 2 runs at
					// 10.
					main.simulationSpeed *= 5;
					// The collision module is the same kind of write-through struct as main.
					ParticleSystem.CollisionModule collision = particleSystems[i].collision;

					// The loop never sets collision.enabled, so these settings act only on systems
					// whose collision module is already switched on in the bundle or prefab.
					// bounceMultiplier and colliderForce are both given 2 outright, not scaled.
					collision.bounceMultiplier = 2;
					collision.colliderForce = 2;
					collision.enableDynamicColliders = true;
					// collidesWith is a layer mask, and 0 selects no layers.
					collision.collidesWith = 0;

					// Transform scales multiply down the hierarchy. A system nested under another
					// one shrunk here ends at 0.02 × 0.02 = 0.0004 of its world size, not 0.02.
					particleSystems[i].transform.localScale *= 0.02f;
				}

				// The component is kept in a local, so objectToSpawn, rotSpeed and speed all go to
				// the one component Ensure returned. The rocket branches instead reach their
				// movement component again through GetComponentInChildren for each field.
				FlameMovement flameMovement = proj.Ensure<FlameMovement>();  
				// The pool is asked for the key "Flamethrow" on every call, and the object it
				// returns is what this movement holds as its object to spawn.
				flameMovement.objectToSpawn = UPool.MyPool.GetObject("Flamethrow");
				// rotSpeed 0.001 is a millionth of the 1000 the guided rockets give
				// RocketMovement. Speed 7 is a little under half their 15.
				flameMovement.rotSpeed = 0.001f;
				flameMovement.speed = 7f;
			}
			// Pac3 builds the guided missile that Javelin Missile Launcher, Missile Launcher and
			// Tank rider 10 repeat. It has a bundle model at scale 1 turned (90, 0, 0), a
			// RocketMovement holding a pooled F16guidedmissile, and a RemoveAfterSeconds with
			// shrink on.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Pac3"))
			{

					// Multiplying by 1 leaves the scale unchanged. The same line sits in the
					// Javelin, Missile Launcher and Tank rider 10 branches.
					proj.transform.localScale *= 1f;
					// The four guided branches use this bundle asset with the same arguments. Tank
					// rider 4, 7 and 9 use f16missile instead, Tank rider 5 uses helimissile and
					// Tank rider 8 uses missile.
					proj.SetBundleObject(directory + "/missiles/guidedmissile", 1, new Vector3(90, 0, 0), new Vector3(0, 0, 0), "/missiles/guidedmissile");
				


					// Fetched from the pool on every call under "F16guidedmissile", and handed to
					// the rocket as the object it spawns.
					var clone = UPool.MyPool.GetObject("F16guidedmissile");
					proj.Ensure<RocketMovement>().objectToSpawn = clone;
					// Only shrink is set on the added RemoveAfterSeconds. The lifetime is whatever
					// the component starts with, because none of the rocket branches assigns
					// seconds. Only Flamethrower and the Reinforcer23 rolls do.
					proj.AddComponent<RemoveAfterSeconds>().shrink = true;
					// Looked up again rather than kept from Ensure. With one RocketMovement on
					// proj, this is the same component, since proj is searched before its
					// children.
					proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
					// speed 15 is shared by every rocket branch in this method.
					proj.GetComponentInChildren<RocketMovement>().speed = 15f;
					// EaseInOut(0, 0.25, 1, 4) runs from 0.25 at time 0 to 4 at time 1, a
					// sixteenfold rise, with flat slopes at both ends.
					proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);
			}
			// Identical to Pac3, field for field. The Missile Launcher and Tank rider 10 branches
			// repeat it too, so a change to one guided-missile setup has to be copied to all four.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Javelin Missile Launcher"))
			{

				proj.transform.localScale *= 1f;

				proj.SetBundleObject(directory + "/missiles/guidedmissile", 1, new Vector3(90, 0, 0), new Vector3(0, 0, 0), "/missiles/guidedmissile");
				var clone = UPool.MyPool.GetObject("F16guidedmissile");
				// As in every rocket branch, the reference Ensure returns is not kept. Each later
				// RocketMovement field is written through its own GetComponentInChildren call,
				// unlike the single local Flamethrower keeps for FlameMovement.
				proj.Ensure<RocketMovement>().objectToSpawn = clone;
				proj.AddComponent<RemoveAfterSeconds>().shrink = true;
				// rotSpeed 1000 is a thousand times the 1 the RPG branch uses. Every other rocket
				// branch shares 1000.
				proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
				proj.GetComponentInChildren<RocketMovement>().speed = 15f;
				// A worked point on this curve: at time 0.5 the flat-ended ease is symmetric, so
				// the value is the midpoint of 0.25 and 4, which is 2.125.
				proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);



			}
			// Same guided-missile setup as Pac3.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Missile Launcher"))
			{

				proj.transform.localScale *= 1f;



				proj.SetBundleObject(directory + "/missiles/guidedmissile", 1, new Vector3(90, 0, 0), new Vector3(0, 0, 0), "/missiles/guidedmissile");

				// The pool key is F16guidedmissile, as in Pac3 and Javelin Missile Launcher, so
				// all three launchers and Tank rider 10 spawn an object from the same key.
				var clone = UPool.MyPool.GetObject("F16guidedmissile");
				proj.Ensure<RocketMovement>().objectToSpawn = clone;
				proj.AddComponent<RemoveAfterSeconds>().shrink = true;
				proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
				proj.GetComponentInChildren<RocketMovement>().speed = 15f;
				// Another point on the same curve: at time 0.25 the ease factor 3 × 0.25² − 2 ×
				// 0.25³ is 0.15625. The value is then 0.25 + 3.75 × 0.15625, about 0.836.
				proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);

					

			}
			// Same guided-missile setup as Pac3.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 10"))
			{

				proj.transform.localScale *= 1f;


			
				// Tank rider 10 is the only Tank rider branch with the guided-missile bundle and
				// pool key. The other Tank rider rockets use f16missile, helimissile or missile
				// bundles and their own pool keys.
				proj.SetBundleObject(directory + "/missiles/guidedmissile", 1, new Vector3(90, 0, 0), new Vector3(0, 0, 0), "/missiles/guidedmissile");
				var clone = UPool.MyPool.GetObject("F16guidedmissile");
				proj.Ensure<RocketMovement>().objectToSpawn = clone;
				proj.AddComponent<RemoveAfterSeconds>().shrink = true;
				proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
				proj.GetComponentInChildren<RocketMovement>().speed = 15f;
				// At time 1 the curve reaches 4, sixteen times its start. By default an
				// AnimationCurve clamps past its last key, so any time beyond 1 still evaluates to
				// 4.
				proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);



			}
			// This rocket uses the f16missile bundle turned (0, 90, 0) and hands the rocket a
			// pooled NuclearStrike object that has an FX_Nuke_01 bundle attached first. rotSpeed,
			// speed and forceCurve match the guided branches.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 9"))
			{

					// Set to 1, 1, 1, so any prefab scale is discarded rather than kept as in the
					// multiply-by-1 branches.
					proj.transform.localScale = new Vector3(1f, 1f, 1f);
					// Rotation is (0, 90, 0) here. Tank rider 5 turns its helimissile bundle the
					// same way, while Tank rider 7 adds 90 about x and Tank rider 4 adds 990.
					proj.SetBundleObject(directory + "/missiles/f16missile", 1, new Vector3(0, 90, 0), new Vector3(0, 0, 0), "/missiles/f16missile");



					// The effect is attached to this pooled object before the rocket takes it, so
					// the rocket holds it with the effect already in place. The effect is scaled
					// 1.5 against 1 for the missile meshes.
					var nuclearStrike = UPool.MyPool.GetObject("NuclearStrike");
					// The receiver here is nuclearStrike, not proj. It is the only call in the
					// method that puts a bundle on a pooled object rather than on the projectile,
					// at scale 1.5 with both vectors zero.
					nuclearStrike.SetBundleObject(directory + "/particlesystems/FX_Nuke_01", 1.5f, new Vector3(0, 0, 0), new Vector3(0, 0, 0), "/particlesystems/FX_Nuke_01");
					proj.Ensure<RocketMovement>().objectToSpawn = nuclearStrike;
					// Only this branch sets spawnUpright.
					proj.Ensure<RocketMovement>().spawnUpright = true;
					// This branch gets RemoveAfterSeconds through Ensure, where Pac3 and its
					// copies add one with AddComponent.
					proj.Ensure<RemoveAfterSeconds>().shrink = true;
					proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
					proj.GetComponentInChildren<RocketMovement>().speed = 15f;
					proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);



			}
			// This heavy tracer round has its particles removed, then gets a bullet mesh, a yellow
			// trail and a point light. Its hit values are 75 damage, blockPoweredNeeded 2 and
			// force 30, with the big-caliber hit effect.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 3"))
			{
				// Only active objects are returned, since includeInactive defaults to false, so
				// particle systems on inactive children are kept. Destroy is deferred to the end
				// of the frame, so these systems still exist for the rest of this call.
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				// Destroy is queued once per element. An empty array skips the loop, and a
				// projectile with no active particle systems goes straight on to the renderer
				// sweep and the mesh.
				foreach (ParticleSystem system in particleSystems)
				{
					// Destroy on a component removes that component alone. The GameObject it sits
					// on, and any other components there, stay.
					UnityEngine.Object.Destroy(system);
				}

				// A ParticleSystem always comes with a ParticleSystemRenderer, and Unity will not
				// drop that renderer while its system is present. So the systems are queued first
				// and the renderers second, and both removals land together at the end of the
				// frame.
				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				// This array is built after the Destroy calls above. Those calls are deferred, so
				// the systems are still attached and each of their renderers is still found here.
				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}



				// The bullet mesh takes the place of the particles queued for removal above.
				proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				// Assigned after the mesh is attached, and as an assignment it drops the prefab's
				// scale in favor of 2.
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				// blockPoweredNeeded 2 is shared by Tank rider 3 and 11, both M249 branches,
				// Deagle and Minigun. AWP uses 3, Cheytac and the Tank rider 6 bomb 5, the grenade
				// 1 and Artillery 100. The other bullets leave the prefab's value.
				projhit.blockPoweredNeeded = 2f;
				// 75 damage with blockPoweredNeeded 2 puts this with M249 and Tank rider 11.
				// Deagle and Minigun reach 100, AWP 200 and Cheytac 700.
				projhit.damage = 75f;
				// allowedHits 1 here, and 2 in Tank rider 11, which is otherwise nearly the same
				// branch.
				projhit.allowedHits = 1;
				// Every bullet branch sets ProjectileHit.SoundRef to this same reference. The Tank
				// rider 6 bomb and Artillery instead set SoundRef on a ProjectileSound, to the
				// artillery reference.
				projhit.SoundRef = "Modernization/bullethit";
				// Each Optional call here passes unit and a lambda that writes one field. Every
				// Compensation and MoveTransform change in this method goes through this pattern,
				// one field per call, rather than through a direct lookup.
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				// stopAditionalHitsOnArmor false and destroyOnRefect true are set as a pair in
				// every bullet branch. Neither appears in the rocket, bomb, grenade, Artillery or
				// reinforcer branches.
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				// The trail goes on proj itself. Every GetComponentInChildren<TrailRenderer> below
				// searches proj before its children, so each one returns this trail as long as
				// proj had none before.
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				// The point light, the trail's two ends and the trail material all use the same
				// yellow, so a change of shade has to be made in all four places.
				Light light = proj.AddComponent<Light>();
				// A point light shines in every direction out to its range. A range of 2.75 lights
				// a sphere 5.5 units across around the bullet.
				light.type = LightType.Point;
				light.range = 2.75f;
				// The channels are 255, 227 and 46 over 256. The three-argument constructor gives
				// alpha 1.
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				// Intensity is 1 in every bullet branch. Only the range changes between weapons,
				// from 2.5 for most rifles up to 3.5 for Cheytac Intervention.
				light.intensity = 1f;
				// EaseInOut(0, 1, 1, 1) starts and ends at 1, so the curve is flat at 1 over its
				// whole span.
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				// With autodestruct on, Unity destroys the GameObject once the trail has no points
				// left and the object is still. That GameObject is proj itself, so it is kept off
				// here.
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				// Start and end widths are both 0.04 here, so the trail keeps one width along its
				// whole length.
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// Points older than 0.0185 s are dropped. At 60 frames a second, about 16.7 ms
				// each, that keeps just over one frame of trail.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.0185f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				// Reading material gives this renderer its own copy, so the color change stays on
				// this trail and does not reach a shared material.
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				// Shadows are off in both directions, because the trail neither receives shadows
				// nor casts them.
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				// Object mode makes the trail write its own motion vectors, for effects that read
				// per-object motion.
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				// BlendProbes lets the trail take its lighting from nearby light probes rather
				// than ignore them.
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				// View alignment turns the trail to face the camera.
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				// A new trail point is laid only after the bullet has moved 0.1 units.
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;

				// gravity 0 here, against 10 for the Tank rider 6 bomb, 7 for Reinforcer23 and
				// 0.25 for the grenade.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				// The whole spawn list is replaced by this single hit effect, so anything the
				// prefab listed is dropped.
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								// The big-caliber hit goes to the heavy rounds: Tank rider 3 and
								// 11, both M249 branches, Deagle, Cheytac Intervention, AWP and
								// Minigun. The other bullets spawn the small-caliber hit.
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				// rotationFollowVelocity is set true in every bullet branch and also in the Tank
				// rider 6 bomb and the grenade. Artillery and the rocket branches leave it alone.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				// The bullet branches zero velocityPrediction, upwardsRangeCompensation and
				// positionPredictionAmount together. Artillery sets positionPredictionAmount to 1
				// instead.
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// force 30 here. Dual Uzi uses 15, AWP and Minigun 35, and Cheytac 45.
				projhit.force = 30f;
			}
			// Same as Tank rider 3 except allowedHits 2, light range 2.5, trail time 0.015 s and
			// ignoreTeamMates set.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 11"))
			{
				// Cleared the same way as in Tank rider 3: systems first, renderers second, both
				// gone at frame end.
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}



				proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				projhit.blockPoweredNeeded = 2f;
				projhit.damage = 75f;
				projhit.allowedHits = 2;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.5 is a little under Tank rider 3's 2.75, so the lit sphere is 5 units
				// across instead of 5.5.
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.015 s is 0.0035 s less than Tank rider 3's 0.0185. At 60 frames a second,
				// about 16.7 ms each, that keeps a little under one frame of trail.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				// Set here but left alone in Tank rider 3.
				projhit.ignoreTeamMates = true;
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 30f;
			}
			// This rocket uses the f16missile bundle with the pooled F16missile object. It gets
			// RemoveAfterSeconds through Ensure and resets the scale to 1, 1, 1 before anything is
			// attached.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 4"))
			{
				// The scale is assigned before SetBundleObject runs, so the bundle is attached to
				// a projectile already at unit scale.
				proj.transform.localScale = new Vector3(1f, 1f, 1f);
					// Read as Euler degrees, 990 turns the same as 270 (990 − 2 × 360).
					proj.SetBundleObject(directory + "/missiles/f16missile", 1, new Vector3(990, 90, 0), new Vector3(0, 0, 0), "/missiles/f16missile");
					// The pool key is "F16missile", not the "F16guidedmissile" of the guided
					// branches.
					var clone = UPool.MyPool.GetObject("F16missile");
					proj.Ensure<RocketMovement>().objectToSpawn = clone;
					proj.Ensure<RemoveAfterSeconds>().shrink = true;
					proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
					proj.GetComponentInChildren<RocketMovement>().speed = 15f;
					// At time 0.75 the ease factor is 3 × 0.5625 − 2 × 0.421875, which is 0.84375.
					// The force value is 0.25 + 3.75 × 0.84375, about 3.41.
					proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);

			
			}
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 7"))
			{
				proj.transform.localScale = new Vector3(1f, 1f, 1f);
					// Bundle scale 0.85 against 1 in Tank rider 4. The x rotation is 90 where Tank
					// rider 4 has 990.
					proj.SetBundleObject(directory + "/missiles/f16missile", 0.85f, new Vector3(90, 90, 0), new Vector3(0, 0, 0), "/missiles/f16missile");
					// The pool key matches Tank rider 4's. The two branches differ only in how the
					// model is placed, not in what the rocket spawns.
					var clone = UPool.MyPool.GetObject("F16missile");
					proj.Ensure<RocketMovement>().objectToSpawn = clone;
					proj.Ensure<RemoveAfterSeconds>().shrink = true;
					proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
					proj.GetComponentInChildren<RocketMovement>().speed = 15f;
					proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);

				
			}
			// This falling bomb has a static bomb mesh, gravity 10, 1000 damage,
			// blockPoweredNeeded 5 and force 150. It also gets the artillery sound and a pooled B2
			// Strike object spawned on hit.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 6"))
			{
				proj.transform.localScale = new Vector3(1f, 1f, 1f);

				// The bomb mesh is the only one here turned −45 about z.
				proj.SetStaticMesh(directory + "/bomb", 0.15f, new Vector3(0, 90, -45f), new Vector3(0, 0, 0));
				projhit.blockPoweredNeeded = 5f;
				// 1000 damage, the same as Artillery. blockPoweredNeeded 5 matches Cheytac, and
				// force 150 matches the grenade.
				projhit.damage = 1000f;
				// Force 150 is five times the 30 of the heavy bullets and ten times Dual Uzi's 15.
				projhit.force = 150f;
				// Only velocityPrediction and upwardsRangeCompensation change on Compensation
				// here. rangePow and positionPredictionAmount stay as the prefab set them, unlike
				// in the bullet branches.
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				// gravity 10, the highest gravity set anywhere in this method.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 10f; });
				// proj or one of its active children must carry a ProjectileSound. Otherwise
				// GetComponentInChildren returns null and this line throws a
				// NullReferenceException.
				proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/artillery";
				// This is set after gravity 10, so both the heavy drop and the rotation setting
				// are in place before the spawn list is built.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				// Fetched once, then put into a one-element spawn list that replaces whatever the
				// prefab had.
				var spawnOnHit = UPool.MyPool.GetObject("B2 Strike");
				// The prefab's own list is never edited in place. projhit.objectsToSpawn is
				// pointed at a new one-element array on every call.
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = spawnOnHit
						}
				};
			}
			// This rocket uses the helimissile bundle turned (0, 90, 0) and the pooled Helimissile
			// object, with the same rotSpeed, speed and forceCurve as the other Tank rider
			// rockets.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 5"))
			{
				proj.transform.localScale = new Vector3(1f, 1f, 1f);
					// The bundle scale is 1, with the rotation Tank rider 9 uses for its
					// f16missile and a zero second vector.
					proj.SetBundleObject(directory + "/missiles/helimissile", 1, new Vector3(0, 90, 0), new Vector3(0, 0, 0), "/missiles/helimissile");
					// This branch alone uses the "Helimissile" bundle and pool key.
					var clone = UPool.MyPool.GetObject("Helimissile");
					proj.Ensure<RocketMovement>().objectToSpawn = clone;
					proj.Ensure<RemoveAfterSeconds>().shrink = true;
					proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
					proj.GetComponentInChildren<RocketMovement>().speed = 15f;
					proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);

				
			}
			// This light bullet hides the existing mesh renderers, removes the particles and puts
			// on a heavybullet mesh at 0.05. It sets 20 damage and force 20, uses the
			// small-caliber hit, and copies a RaycastTrail mask from Weapon(44)'s projectile.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("P90"))
			{
				// Runs before SetStaticMesh, so it acts on the renderers proj has at this point.
				proj.SetMeshRenderers(false);
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}



				// Only this branch passes the extra "heavybullet" argument to SetStaticMesh.
				proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0), "heavybullet");
				// Scale 2 is used in every bullet branch except Cheytac Intervention, AWP and
				// Minigun at 2.5 and both Remington branches at (1, 1, 2).
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				// 20 damage, the same as P90(Paratrooper), AR-15 and the Artillery-strike caller.
				projhit.damage = 20f;
				projhit.allowedHits = 1;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				// P90 sets ignoreTeamMates in both its plain and (Paratrooper) branches, as does
				// Tank rider 11. For the other weapons, only the (Paratrooper) branch does.
				projhit.ignoreTeamMates = true;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });



				// Copies the mask from the projectile of template weapon 44, so this shot uses the
				// same one. proj and that projectile must each carry a RaycastTrail, and the
				// template must carry a RangeWeapon. Any missing link returns null and the chain
				// throws.
				proj.GetComponentInChildren<RaycastTrail>().mask = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<RaycastTrail>().mask;
				// The trail is added after the mask copy. If that chain throws, the branch stops
				// before any trail, light, sound or hit change after it exists on proj.
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				// Every bullet branch gives LightCurve this same flat curve at 1.
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// force 20, shared with P90(Paratrooper) and the Artillery-strike caller.
				projhit.force = 20f;

			}
			// Same numbers as P90. It has no SetMeshRenderers(false), no mask copy and no extra
			// SetStaticMesh argument.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("P90(Paratrooper)"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				projhit.damage = 20f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				// Gravity is set here, before the trail, and earlier than in P90. Both branches
				// end with gravity 0.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				// With this flag both P90 branches set ignoreTeamMates. Of the other weapons, only
				// the (Paratrooper) forms and Tank rider 11 do.
				projhit.ignoreTeamMates = true;


				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 20f;
			}
			// This round uses the Shotgunbullet mesh at scale 0.25, stretched on z, with an
			// orange-red trail and light, 85 damage, two allowed hits and force 30.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington"))
			{

				// Rotation is passed as null here, while every other SetStaticMesh call gives a
				// vector.
				proj.SetStaticMesh(directory + "/Shotgunbullet", 0.25f, null, new Vector3(0, 0, 0));
				// Only the z axis is stretched, to 2; the +2 is plain 2.
				proj.transform.localScale = new Vector3(1, 1, +2);

				// 85 damage with 2 allowed hits, only in the Remington branches.
				projhit.damage = 85f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				// Two hits, where most small-caliber branches allow one. VSS MK1 in both forms
				// also allows two.
				projhit.allowedHits = 2;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.5, the common bullet value, lights a sphere 5 units across.
				light.range = 2.5f;
				// An orange-red (250, 86, 45 over 256) used only by the two Remington branches.
				// Light, trail ends and material must change together.
				light.color = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.05f;
				// 0.015 s of trail, the same span as most of the rifles.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				// A start width of 0.045 against the end width of 0.05 above, so this trail widens
				// a little toward its tail. The rifle trails keep 0.04 at both ends.
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.045f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// Force 30 with 85 damage. AK-47 and the heavy rounds use the same force.
				projhit.force = 30f;
			}
			// Same values as Remington, with ignoreTeamMates set and the fields in a different
			// order.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington(Paratrooper)"))
			{
				proj.SetStaticMesh(directory + "/Shotgunbullet", 0.25f, null, new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(1, 1, +2);
				projhit.damage = 85f;
				projhit.allowedHits = 2;
				projhit.stopAditionalHitsOnArmor = false;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				// The orange-red has to match Remington's in all four places of this branch too,
				// or the two forms will show different colours.
				light.color = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.05f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.045f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.9765625f, 0.3359375f, 0.17578125f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.destroyOnRefect = true;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.ignoreTeamMates = true;
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 30f;
			}
			// The RPG rocket uses the Rocket01 bundle with no rotation, the pooled RPG object and
			// Ensure for RemoveAfterSeconds. This branch never touches the scale, neither
			// multiplying nor resetting it.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("RPG"))
			{
						// The only branch using the "/bullets/Rocket01" bundle and the "RPG" pool
						// key.
						proj.SetBundleObject(directory + "/bullets/Rocket01", 1, new Vector3(0, 0, 0), new Vector3(0, 0, 0), "/bullets/Rocket01");


						// The pool is asked for "RPG" on every call, and the object it returns
						// becomes the rocket's object to spawn.
						var clone = UPool.MyPool.GetObject("RPG");
						proj.Ensure<RocketMovement>().objectToSpawn = clone;
						proj.Ensure<RemoveAfterSeconds>().shrink = true;
						// rotSpeed 1, where the guided-missile branches use 1000.
						proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1;
						// Speed 15, as in every rocket branch, with rotSpeed 1 on the previous
						// step.
						proj.GetComponentInChildren<RocketMovement>().speed = 15f;
						proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);
				

			}
			// This rocket uses the missile bundle, turned (180, 90, 0), and hands the rocket a
			// pooled Drone Strike object. rotSpeed, speed and forceCurve match the others.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 8"))
			{
				// Every Tank rider rocket branch assigns scale 1, 1, 1, except Tank rider 10,
				// which multiplies by 1 instead.
				proj.transform.localScale = new Vector3(1f, 1f, 1f);
					proj.SetBundleObject(directory + "/missiles/missile", 1, new Vector3(180, 90, 0), new Vector3(0, 0, 0), "/missiles/missile");
					// Spawns the "Drone Strike" object, and the bundle is turned 180 about x.
					var clone = UPool.MyPool.GetObject("Drone Strike");
					proj.Ensure<RocketMovement>().objectToSpawn = clone;
					proj.Ensure<RemoveAfterSeconds>().shrink = true;
					proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000;
					proj.GetComponentInChildren<RocketMovement>().speed = 15f;
					proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);

			}
			// This grenade round has a static mesh and light gravity, has its ProjectileBounce
			// removed and destroyOnHit set. It also makes sure a RaycastTrail is on proj and
			// spawns a pooled Grenade object on hit.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Grenade Launcher"))
			{


				// The grenade mesh is turned −90 about x, where the bullets use +90.
				proj.SetStaticMesh(directory + "/grenadelauncherammo", 0.15f, new Vector3(-90, 0, 0), new Vector3(0, 0, 0));
				// Scale is assigned 1, 1, 1, half the 2 the bullet branches use.
				proj.transform.localScale = new Vector3(1, 1, 1);
				// blockPoweredNeeded 1 is the lowest value this method sets, against 2 for the
				// heavy bullets and 100 for Artillery.
				projhit.blockPoweredNeeded = 1f;
				projhit.damage = 50f;
				// force 150 ties with the Tank rider 6 bomb. Damage 50 matches the FN-Scar.
				projhit.force = 150f;
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				// Only this branch sets forwardCompensation.
				proj.Optional<Compensation>(unit, (Compensation c) => { c.forwardCompensation = 0f; });
				// gravity 0.25, small next to the bomb's 10 and the reinforcers' 7.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0.25f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				// GetComponentInChildren searches proj and its active children only, so a
				// ProjectileBounce on an inactive child is not found and stays.
				ProjectileBounce bounce = proj.GetComponentInChildren<ProjectileBounce>();
				// The bool test uses Unity's own null test, which is false both for no component
				// and for a destroyed one.
				if (bounce)
				{
					// The removal happens at the end of the frame, not at once, so
					// ProjectileBounce is still attached for the rest of this call.
					UnityEngine.Object.Destroy(bounce);
				}
				// destroyOnHit is set in this branch alone.
				projhit.destroyOnHit = true;
				// GetComponent checks proj itself only. A RaycastTrail on a child does not count,
				// so in that case one is still added to proj.
				if (!proj.GetComponent<RaycastTrail>())
				{
					// The added trail gets mask 0 and radius 0. A RaycastTrail already on proj
					// keeps its own values, because this block is skipped then.
					RaycastTrail raycastTrail = proj.AddComponent<RaycastTrail>();
					// A mask of 0 selects no layers.
					raycastTrail.mask = 0;
					raycastTrail.radius = 0f;
				}
				// As in the bomb and Artillery branches, the object is fetched once and then
				// wrapped in the single-entry spawn list.
				var spawnOnHit = UPool.MyPool.GetObject("Grenade");
				// The single "Grenade" spawn replaces the prefab's list.
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = spawnOnHit
						}
				};

			}
			// This rifle round has its particles removed and gets a heavybullet mesh at 0.055. It
			// sets 50 damage, one hit and force 25, with light range 2.5, a 0.015 s trail and the
			// small-caliber hit.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("FN-Scar"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// Mesh scale 0.055 is shared by FN-Scar, Lieutenant, SS2 AR and AR-15, and by
				// their (Paratrooper) forms where they have one.
				proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				// 50 damage with force 25. Lieutenant uses the same values.
				projhit.damage = 50f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 1;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.5 lights a sphere 5 units across around the round.
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// At 30 frames a second, 33.3 ms each, 0.015 s is under half a frame of trail.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// Force 25 is the common rifle value, shared by FN-Scar, Lieutenant, SS2 AR, AR-15
				// and VSS MK1, with their (Paratrooper) forms.
				projhit.force = 25f;

			}
			// Same as FN-Scar, plus ignoreTeamMates.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("FN-Scar(Paratrooper)"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// This mesh call is the same as FN-Scar's, so both forms of the rifle show the
				// same round.
				proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				projhit.damage = 50f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 1;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				// This flag is the only value that differs from FN-Scar. It is set together with
				// the other hit flags before the trail is added.
				projhit.ignoreTeamMates = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 25f;
			}
			// Same values as FN-Scar: 50 damage, force 25, light 2.5 and a 0.015 s trail.
			// ignoreTeamMates is not set.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Lieutenant"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				projhit.damage = 50f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				// Gravity is set here, straight after rangePow and before the trail. The value, 0,
				// is the same as in every other bullet.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.5, so the lit sphere is 5 units across, as with FN-Scar.
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;


				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 25f;
			}
			// 45 damage, a value only the two SS2 AR branches use.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				// 45 damage is five less than FN-Scar's 50, with the same force of 25.
				projhit.damage = 45f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.015 s of trail, the same as FN-Scar and AR-15.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;

				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 25f;
			}
			// Same as SS2 AR, plus ignoreTeamMates.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR(Paratrooper)"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				// The same 45 damage as SS2 AR, with one allowed hit.
				projhit.damage = 45f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				// Set after the hit flags. This is the only value that differs from SS2 AR.
				projhit.ignoreTeamMates = true;

				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 25f;
			}
			// Matches Tank rider 3 value for value: 75 damage, allowedHits 1, light 2.75, a 0.0185
			// s trail, force 30 and the big-caliber hit.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// Mesh scale 0.06 is shared by Tank rider 3 and 11, both M249 branches, Deagle and
				// both VSS MK1 branches.
				proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				projhit.blockPoweredNeeded = 2f;
				projhit.damage = 75f;
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.75 lights a sphere 5.5 units across, larger than the 5 of the rifles at
				// 2.5.
				light.range = 2.75f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.0185 s is about 1.1 frames at 60 frames a second, since 0.0185 / 0.0167 ≈
				// 1.11.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.0185f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								// The big-caliber hit, as with Tank rider 3.
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 30f;

			}
			// Neither medic branch touches ProjectileHit, the mesh, compensation or movement.
			// Damage, force and sound stay as the prefab set them, and only the line is hidden.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Battlefield Medic"))
			{
				// Needs a LineRenderer on proj or an active child, or this throws. Disabling only
				// hides the line, and the component stays.
				proj.GetComponentInChildren<LineRenderer>().enabled = false;
			}
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Battlefield Medic(Paratrooper)"))
			{
				// Same rule as the plain Battlefield Medic branch: a LineRenderer must be present.
				proj.GetComponentInChildren<LineRenderer>().enabled = false;
			}
			// Same as M249, but with light range 2.85 and ignoreTeamMates set.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249(Paratrooper)"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				projhit.blockPoweredNeeded = 2f;
				projhit.damage = 75f;
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.85 is 0.1 more than M249, so the lit sphere is 5.7 units across.
				light.range = 2.85f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// The same 0.0185 s trail as M249.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.0185f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				projhit.ignoreTeamMates = true;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 30f;
			}
			// force 15 is the lowest of any bullet here. Damage is 25.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Dual Uzi"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// Mesh scale 0.05 is the smallest among the bullets. Both P90 branches and the
				// Artillery-strike caller share it.
				proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);

				// 25 damage is a quarter of Deagle's 100, and 5 more than P90.
				projhit.damage = 25f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.5, a 5 unit lit sphere, though the trail is the shortest of the bullets.
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.01 s of trail is well under one 60 fps frame of about 16.7 ms. The
				// Artillery-strike caller shares it.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 15f;
			}
			// A plain small-caliber bullet: 20 damage, force 20 and no blockPoweredNeeded change.
			// The light is added after the trail, and the fields come in a different order from
			// the rifle branches.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Artillery-strike caller"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// The second vector is written (0, -0f, 0), which compares equal to zero, so the
				// mesh is placed as in the other bullets.
				proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0f, 0f), new Vector3(0, -0f, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);

				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 1;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;

				// Here the light comes after the trail has been configured, and it gets the common
				// range of 2.5.
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);

				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.SoundRef = "Modernization/bullethit";

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });

				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};

				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });


				// Damage and force are written last in this branch, after all component setup. As
				// plain assignments they end at 20 and 20 wherever they stand.
				projhit.damage = 20f;

				projhit.force = 20f;
			}
			// This shot has no visible size and hands its effect to a pooled Artillery Strike on
			// hit. It sets 1000 damage, blockPoweredNeeded 100 and the artillery sound.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Artillery"))
			{
				// An all-zero scale gives the shot no visible size. Only the objects it spawns on
				// impact have size.
				proj.transform.localScale = new Vector3(0, 0, 0);

				// As in Tank rider 6, a ProjectileSound must be present on proj or an active
				// child, or this line throws.
				proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/artillery";
				// rangePow 0.85 here, where the bullet branches use 1 and Reinforcer23 uses 0.
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = (0.85f); });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				// The int literal 0 converts to 0f, so gravity ends at the same 0 the bullets use.
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				// This goes through GetComponent on proj, which looks at proj only and not its
				// children, and it throws if proj has no ProjectileHit. The other hit fields in
				// this branch go through projhit.
				proj.GetComponent<ProjectileHit>().blockPoweredNeeded = 100f;

				// positionPredictionAmount 1, where every bullet branch sets 0.
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 1f; });
				// 1000 damage, the same as the Tank rider 6 bomb.
				projhit.damage = 1000f;

				// This follows the bomb's pattern: the object is fetched once, then wrapped in a
				// new one-element spawn list.
				var spawnOnHit = UPool.MyPool.GetObject("Artillery Strike");
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = spawnOnHit
						}
				};

			}
			// 20 damage with force 25 and the small-caliber hit.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AR-15"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				// 20 damage with force 25. P90 deals the same damage with force 20.
				projhit.damage = 20f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				// velocityPrediction is zeroed here, straight after rangePow, earlier than in most
				// of the rifle branches. The end value is the same 0.
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.015 s of trail, a little under one frame at 60 frames a second.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 25f;

			}
			// Same as AR-15, plus ignoreTeamMates.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AR-15(Paratrooper)"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				// The same 20 damage as AR-15.
				projhit.damage = 20f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.015f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				// This is the only value that differs from AR-15. It is set just after the other
				// hit flags.
				projhit.ignoreTeamMates = true;
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 25f;

			}
			// This rifle round sits between the rifles and the heavy rounds: 50 damage and force
			// 30, with light range 2.75, a 0.0175 s trail and mesh scale 0.058. It spawns the
			// small-caliber hit.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// Mesh scale 0.058 sits between the 0.055 rifles and the 0.06 heavy rounds. AK-47
				// also uses a 0.0175 s trail and force 30.
				proj.SetStaticMesh(directory + "/heavybullet", 0.058f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);

				projhit.damage = 50f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 1;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.75 is the heavy-round value, though this round spawns the small-caliber
				// hit.
				light.range = 2.75f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.0175 s is about 1.05 frames at 60 frames a second.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.0175f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// Force 30, the same as the heavy rounds, though the damage is 50.
				projhit.force = 30f;
			}
			// Same as AK-47, plus ignoreTeamMates.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47(Paratrooper)"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.058f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);

				projhit.damage = 50f;
				projhit.allowedHits = 1;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				light.range = 2.75f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.0175f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				// Set after the trail here. It is the only value that differs from AK-47.
				projhit.ignoreTeamMates = true;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 30f;

			}
			// 100 damage, 2 allowed hits, light range 3 and a 0.02 s trail.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Deagle"))
			{


				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);
				projhit.blockPoweredNeeded = 2f;
				// 100 damage is five P90 rounds' worth, and half AWP's 200.
				projhit.damage = 100f;
				projhit.allowedHits = 2;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 3 lights a sphere 6 units across.
				light.range = 3f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.02 s of trail is 1.2 frames at 60 frames a second.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.02f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								// The big-caliber hit, shared with the other heavy rounds.
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 30f;
			}
			// The heaviest bullet: 700 damage, up to 5 hits, blockPoweredNeeded 5, scale 2.5,
			// light 3.5, a 0.025 s trail and force 45.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Cheytac Intervention"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// Mesh scale 0.085 is the largest of the bullets, and it sits under a transform
				// scale of 2.5.
				proj.SetStaticMesh(directory + "/heavybullet", 0.085f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
				projhit.blockPoweredNeeded = 5f;
				projhit.damage = 700f;
				// allowedHits 5 is the highest value in the method. Deagle, AWP, Minigun and
				// others allow 2.
				projhit.allowedHits = 5;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 3.5, the widest bullet light, lights a sphere 7 units across.
				light.range = 3.5f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.025 s of trail is 1.5 frames at 60 frames a second, the longest trail here.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.025f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// Force 45 is three times Dual Uzi's 15.
				projhit.force = 45f;


			}
			// 200 damage, 2 hits and blockPoweredNeeded 3. The light is added after the trail
			// here, and since they are separate components the order does not change either.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AWP"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.075f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
				projhit.blockPoweredNeeded = 3f;
				projhit.damage = 200f;
				projhit.allowedHits = 2;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.0215 s of trail, between Deagle's 0.02 and Cheytac's 0.025.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.0215f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				// The light is created only after every trail field is set.
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 3.15 lights a sphere 6.3 units across.
				light.range = 3.15f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// Force 35, shared with Minigun.
				projhit.force = 35f;
			}
			// Same numbers as Deagle except mesh scale 0.075, transform scale 2.5 and force 35.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Minigun"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				// As in the Artillery-strike caller, -0f in the second vector compares equal to
				// zero.
				proj.SetStaticMesh(directory + "/heavybullet", 0.075f, new Vector3(90f, 0f, 0f), new Vector3(0, -0f, 0));
				proj.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
				projhit.blockPoweredNeeded = 2f;
				projhit.damage = 100f;
				projhit.allowedHits = 2;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 3, so the lit sphere is 6 units across, as with Deagle.
				light.range = 3f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				// 0.02 s of trail, the same as Deagle.
				proj.GetComponentInChildren<TrailRenderer>().time = 0.02f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// Force 35, which with the 2.5 scale and 0.075 mesh sets Minigun apart from
				// Deagle.
				projhit.force = 35f;

			}
			// 100 damage, 2 hits, light 2.85 and a 0.02 s trail. Unlike Deagle, it uses the
			// small-caliber hit and leaves blockPoweredNeeded alone. ignoreTeamMates is set here
			// and not in the plain VSS MK1.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("VSS MK1(Paratrooper)"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);

				// 100 damage with force 25: the same damage as Deagle at a lower force.
				projhit.damage = 100f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 2;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.85, as in M249(Paratrooper), lights a sphere 5.7 units across.
				light.range = 2.85f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.02f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				// Set after the trail. This is the value that sets this branch apart from the
				// plain VSS MK1.
				projhit.ignoreTeamMates = true;
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				projhit.force = 25f;

			}
			// Same values as VSS MK1(Paratrooper), without ignoreTeamMates.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("VSS MK1"))
			{
				ParticleSystem[] particleSystems = proj.GetComponentsInChildren<ParticleSystem>();

				foreach (ParticleSystem system in particleSystems)
				{
					UnityEngine.Object.Destroy(system);
				}

				ParticleSystemRenderer[] particleRenderers = proj.GetComponentsInChildren<ParticleSystemRenderer>();

				foreach (ParticleSystemRenderer renderer in particleRenderers)
				{
					UnityEngine.Object.Destroy(renderer);
				}


				proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0f, 0f), new Vector3(0, 0, 0));
				proj.transform.localScale = new Vector3(2f, 2f, 2f);

				// The same 100 damage and two hits as the (Paratrooper) form.
				projhit.damage = 100f;
				projhit.SoundRef = "Modernization/bullethit";
				proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 1f; });
				projhit.allowedHits = 2;
				proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
				Light light = proj.AddComponent<Light>();
				light.type = LightType.Point;
				// Range 2.85, matching the (Paratrooper) form.
				light.range = 2.85f;
				light.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				light.intensity = 1f;
				proj.AddComponent<LightCurve>().curve = AnimationCurve.EaseInOut(0f, 1f, 1f, 1f);
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().time = 0.02f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0.99609375f, 0.88671875f, 0.1796875f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
				proj.GetComponentInChildren<TrailRenderer>().lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				projhit.stopAditionalHitsOnArmor = false;
				projhit.destroyOnRefect = true;
				proj.Optional<Compensation>(unit, (Compensation c) => { c.velocityPrediction = 0f; });
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 0f; });
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
						new ObjectToSpawn
						{
								objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
						}
				};
				proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.rotationFollowVelocity = true; });

				proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
				proj.Optional<Compensation>(unit, (Compensation c) => { c.positionPredictionAmount = 0f; });
				// Force 25, the common rifle value.
				projhit.force = 25f;
			}
			// Reinforcer23 turns its shot into a one-unit reinforcement. A random roll picks one
			// of twelve blueprints, and a USpawner on proj is set with that unit, a 1 second start
			// delay and trigger type Moving.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Reinforcer23"))
			{
				// The int overload of Random.Range leaves out its upper bound, so roll runs from 0
				// to 11. Each of the twelve branches below runs with a chance of 1/12, about 8.3%.
				// A new branch needs this 12 raised to match, or it can never be picked.
				int roll = UnityEngine.Random.Range(0, 12);
				// Branch to blueprint: 0 Minigun, 1 Cheytac Intervention, 2 VSS MK1, 3 M249, 4
				// FN-Scar, 5 SS2 AR, 6 AR-15, 7 AK-47, 8 P90, 9 Dual Uzi, 10 Remington, 11
				// Battlefield Medic. The branches differ only in that name, except that roll 0
				// gives a 10 second life and the rest give 20.
				if (roll == 0)
				{
					// rangePow 0, clampDistance 10, gravity 7 and upwardsRangeCompensation 0 are
					// the same in all twelve Reinforcer23 branches. Only these branches set
					// clampDistance.
					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					// 10 seconds here, where branches 1 to 11 use 20.
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 10f; });

					// A new USpawner is added on every shot. The lines below reach it through
					// GetComponent, which returns the first USpawner on proj. They configure this
					// one only while proj had none before.
					USpawner spawner = proj.AddComponent<USpawner>();
					// The list is only a builder for the one-element array that unitsToSpawn
					// receives.
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					// The key must be in the blueprints table under this assembly's name, and the
					// value must cast to UnitBlueprint. "Minigun" is also one of the names matched
					// above.
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Minigun"]);
					// A one-element array, so this spawner always has exactly one blueprint to
					// use.
					spawner.unitsToSpawn = units.ToArray();
					// One unit, after a 1 second start delay, with no cooldown. The trigger is
					// Moving here, Still in Reinforcer21 and All in Reinforcer20.
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					// startDelay 1 and cd 0 are the same in all twelve rolls of this reinforcer.
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}

				// The rolls are separate ifs, but roll is read once above, so exactly one of the
				// twelve bodies runs on each shot.
				if (roll == 1)
				{

				
					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					// 20 seconds, twice the 10 of roll 0.
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					// The USpawner is added before the blueprint lookup, so it is already on proj
					// when unitsToSpawn is filled.
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Cheytac Intervention"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 2)
				{


					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["VSS MK1"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 3)
				{



					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["M249"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;

				}
				if (roll == 4)
				{

					
					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["FN-Scar"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 5)
				{


					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["SS2 AR"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 6)
				{


					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["AR-15"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 7)
				{

				
					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["AK-47"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 8)
				{


					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["P90"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 9)
				{


					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Dual Uzi"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				if (roll == 10)
				{


					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Remington"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}
				// Roll 11 is the highest value Range(0, 12) can return, so this is the last
				// reachable branch.
				if (roll == 11)
				{


					proj.Optional<Compensation>(unit, (Compensation c) => { c.rangePow = 0f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.clampDistance = 10f; });
					proj.Optional<MoveTransform>(unit, (MoveTransform c) => { c.gravity = 7f; });
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 0f; });
					proj.Optional<RemoveAfterSeconds>(unit, (RemoveAfterSeconds c) => { c.seconds = 20f; });


					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Battlefield Medic"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					// Every Reinforcer23 roll ends by setting trigger type Moving on the spawner.
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Moving;
				}

			}
			// Reinforcer21 works like Reinforcer23, but it hides the shot, sets
			// upwardsRangeCompensation 25 and spawns with no delay and trigger Still. It leaves
			// gravity, rangePow, clampDistance and lifetime alone.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Reinforcer21"))
			{
				// Same 0 to 11 roll as Reinforcer23, with the same twelve blueprints in the same
				// order.
				int roll = UnityEngine.Random.Range(0, 12);
				if (roll == 0)
				{
					// Multiplying by 0 leaves the shot with a zero scale, so it has no visible
					// size while it flies.
					proj.transform.localScale *= 0;
					// upwardsRangeCompensation 25, where every other branch that sets it in this
					// method uses 0.
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					// Configured through GetComponent afterwards, with the same first-USpawner
					// rule as in Reinforcer23.
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Minigun"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					// No start delay and trigger Still, against 1 second and Moving in
					// Reinforcer23.
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					// u_cd is 0 in all thirty-three reinforcer branches of the method: twelve
					// here, twelve in Reinforcer23 and nine in Reinforcer20.
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}

				if (roll == 1)
				{

					// Multiplying by 0 gives the same zero scale that Artillery gets by assigning
					// (0, 0, 0).
					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Cheytac Intervention"]);
					spawner.unitsToSpawn = units.ToArray();
					// One unit per spawner, as in every reinforcer branch.
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 2)
				{


					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["VSS MK1"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 3)
				{

					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["M249"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;

				}
				if (roll == 4)
				{
					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["FN-Scar"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 5)
				{

					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["SS2 AR"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 6)
				{
					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["AR-15"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 7)
				{

					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["AK-47"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 8)
				{


					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["P90"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 9)
				{


					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Dual Uzi"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				if (roll == 10)
				{

					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Remington"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}
				// Roll 11 is the highest value this roll can take.
				if (roll == 11)
				{

					proj.transform.localScale *= 0;
					proj.Optional<Compensation>(unit, (Compensation c) => { c.upwardsRangeCompensation = 25f; });
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Battlefield Medic"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 0f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.Still;
				}

			}
			// Reinforcer20 hides the shot and spawns one (Paratrooper) unit, chosen by a nine-way
			// roll.
			if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Reinforcer20"))
			{
				// Range(0, 9) gives 0 to 8, so there are nine branches, each with a chance of 1/9,
				// about 11.1%. The bound must stay equal to the number of branches.
				int roll = UnityEngine.Random.Range(0, 9);
				// Branch to blueprint, all (Paratrooper) variants: 0 VSS MK1, 1 M249, 2 FN-Scar, 3
				// SS2 AR, 4 AR-15, 5 AK-47, 6 P90, 7 Remington, 8 Battlefield Medic. Minigun,
				// Cheytac Intervention and Dual Uzi are not in this roll.
				if (roll == 0)
				{
					// Each roll zeroes the scale first, then adds and fills the spawner, in the
					// same order as Reinforcer21.
					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					// The (Paratrooper) names must exist in the blueprints table just as the plain
					// names do.
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["VSS MK1(Paratrooper)"]);
					// As everywhere, the spawner gets a one-element array holding the chosen
					// blueprint.
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					// A 1 second start delay, as in Reinforcer23, where Reinforcer21 uses none.
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					// Trigger All with a 1 second delay. Unlike the other reinforcers, this one
					// leaves Compensation and MoveTransform as the prefab set them.
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}

				if (roll == 1)
				{

					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["M249(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
				if (roll == 2)
				{

					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["FN-Scar(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
				if (roll == 3)
				{

					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["SS2 AR(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
				if (roll == 4)
				{
					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["AR-15(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
				if (roll == 5)
				{

					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["AK-47(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
				if (roll == 6)
				{

					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["P90(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
				if (roll == 7)
				{

					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Remington(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
				// With the bound at 9, roll 8 is the highest value Range can return, so this
				// branch is reachable and no roll value falls through without a spawner.
				if (roll == 8)
				{

					proj.transform.localScale *= 0;
					USpawner spawner = proj.AddComponent<USpawner>();
					List<Landfall.TABS.UnitBlueprint> units = new List<Landfall.TABS.UnitBlueprint>();
					units.Add((Landfall.TABS.UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Battlefield Medic(Paratrooper)"]);
					spawner.unitsToSpawn = units.ToArray();
					proj.GetComponent<USpawner>().u_numOfObjects = 1;
					proj.GetComponent<USpawner>().u_startDelay = 1f;
					proj.GetComponent<USpawner>().u_cd = 0f;
					proj.GetComponent<USpawner>().u_triggerType = UModLoader.TriggerType.All;
				}
			}
		}

}
}
