/*
 * Adjusts a freshly spawned unit according to its registered mod name, mostly by editing
 * components already in its hierarchy. CodeAfterSpawn evaluates
 * UModLoader.UFunctions.ModName(unit.Entity) again for every block and, on a match, changes
 * rigidbodies, mount joints, renderers, targeting, movement, gravity and foot sounds in place.
 * Effects tied to death are queued with healthHandler.AddDieAction and run later, reading prefabs
 * from UModLoader.UPool.MyPool either once at spawn or at death. Props follow a third path:
 * ObviZa.SetStaticMesh is given a path under directory and a child name, and that same name is
 * then looked up with Transform.Find to add a MeshCollider and a carving NavMeshObstacle, so the
 * mesh call must come first.
 */
using System;
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Applies per-unit tweaks right after a unit spawns. Every block is a separate if with no
        /// else, so any block whose name matches runs. Each block compares the unit's mod name with
        /// the literal passed through ModNamify, so a literal has to match the registered unit name
        /// exactly, or that block is silently skipped.
        /// </summary>
        public void CodeAfterSpawn(Unit unit, LandfallUnitDatabase db)
        {
            // This block uses Unity's implicit bool on components, so an absent or destroyed
            // component is skipped rather than throwing.
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("AWP"))
            {
                // GetComponentInChildren checks the root object before its children and returns
                // null when no active PossesionCamera exists; the implicit bool on the next line
                // turns that null, or an already destroyed camera, into a skip.
                PossesionCamera CameraDestroy = unit.gameObject.GetComponentInChildren<PossesionCamera>();

                if (CameraDestroy)
                {
                    // Destroy removes only this component, not the GameObject it sits on, and
                    // Unity carries out the removal at the end of the current frame, so the camera
                    // still exists for the rest of this call.
                    UnityEngine.Object.Destroy(CameraDestroy);
                }

                // Turning off size randomisation keeps this unit's body proportions the same on
                // every spawn.
                RigidbodyHolder RigidRandom = unit.gameObject.GetComponentInChildren<RigidbodyHolder>();

                if (RigidRandom)
                {
                    // Only the first RigidbodyHolder found is changed; a second holder deeper in
                    // the hierarchy would keep whatever randomizeRigidbodySizes value its prefab
                    // gave it.
                    RigidRandom.randomizeRigidbodySizes = false;
                }

                // This searches children as well as the root, so it returns the first Unit found
                // in the hierarchy, which may be this unit itself.
                var UnitType = unit.gameObject.GetComponentInChildren<Unit>();
                if (UnitType)
                {
                    // Melee is the type that most blocks from the medics down to Grenade thrower
                    // also assign, so anything elsewhere that treats Melee units differently
                    // affects all of them together.
                    UnitType.unitType = Unit.UnitType.Melee;
                }
            }

            // ModName(unit.Entity) is evaluated again for every block, once per block on every
            // spawn; nothing in this method changes unit.Entity, so every comparison sees the same
            // name.
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Claymore"))
            {
                // Every rigidbody in the hierarchy is made kinematic with gravity off, so physics
                // forces no longer move the mine's body.
                foreach (Rigidbody rigidbodiesClaymore in unit.gameObject.GetComponentsInChildren<Rigidbody>())
                {
                    // Once isKinematic is true, Unity ignores gravity, drag and forces on that
                    // body, so useGravity and angularDrag below only take effect if something
                    // later turns kinematic off again.
                    rigidbodiesClaymore.isKinematic = true;
                    rigidbodiesClaymore.freezeRotation = true;
                    // The inertia tensor of (100, 100, 100) is the value the AT-mine and Rain
                    // blocks also use, so the three stay alike if kinematic is ever cleared.
                    rigidbodiesClaymore.inertiaTensor = new Vector3(100f, 100f, 100f);
                    rigidbodiesClaymore.useGravity = false;
                    // Angular drag of 10000 is the same number given to the holder's
                    // dragMultiplier below.
                    rigidbodiesClaymore.angularDrag = 10000f;
                }
                // Only the first rigidbody found has collision detection turned off. The others
                // are kinematic but still collide.
                var rigidClaymore = unit.gameObject.GetComponentInChildren<Rigidbody>();
                // The root object is searched before its children, so when the root carries a
                // Rigidbody, that root body is the one whose collisions are switched off.
                if (rigidClaymore)
                {
                    rigidClaymore.detectCollisions = false;
                }

                // setKinematic and the large drag multiplier on the holder back up the
                // per-rigidbody settings above.
                var holderClaymore = unit.gameObject.GetComponentInChildren<RigidbodyHolder>();
                if (holderClaymore)
                {
                    holderClaymore.dragMultiplier = 10000f;
                    holderClaymore.setKinematic = true;
                }
                // A priority multiplier of 0 lowers this unit's weight as a target to nothing. For
                // example, a base priority of 5 becomes 0.
                unit.targetingPriorityMultiplier = 0f;
                // Each block declares its own EyeSpawner local; C# allows the repeated name
                // because every if body is a separate scope, and inside the block the name means
                // the variable, not the type.
                var EyeSpawner = unit.gameObject.GetComponentInChildren<EyeSpawner>();
                if (EyeSpawner)
                {
                    // SetEyesVisable(false) is skipped when no EyeSpawner is found, so a mine
                    // without one still gets every other setting.
                    EyeSpawner.SetEyesVisable(false);
                }
                // The blast prefab is fetched once at spawn and captured by the die action below.
                // If the pool has no "MineAP" entry, the unit still dies, just without an
                // explosion.
                var MineApBlast = UModLoader.UPool.MyPool.GetObject("MineAP");
                // SetBundleObject is called on the pooled object itself, so whatever it changes
                // there is carried into every copy Instantiate makes from it at death.
                if (MineApBlast)
                {
                    // The path and the trailing name both refer to the same particle system, so
                    // keep them in step if the asset is renamed.
                    ObviZa.SetBundleObject(MineApBlast, directory + "/particlesystems/Explosion_Large_FX", 1.5f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "/particlesystems/Explosion_Large_FX");
                }
                // unit itself lives on this GameObject, so GetComponent<Unit>() finds a Unit and
                // this branch runs whenever unit has not been destroyed.
                var claymoreUnit = unit.gameObject.GetComponent<Unit>();
                if (claymoreUnit)
                {
                    // Only skinned meshes are hidden at spawn, so plain MeshRenderers stay visible
                    // until the die action disables every Renderer.
                    foreach (var claymoremeshrenders in claymoreUnit.GetComponentsInChildren<SkinnedMeshRenderer>())
                    {
                        // A disabled SkinnedMeshRenderer is still attached, so the die action's
                        // later GetComponentsInChildren<Renderer>() finds it again and sets
                        // enabled false on it once more.
                        claymoremeshrenders.enabled = false;
                    }
                    // The die action checks the captured prefab again, because a destroyed Unity
                    // object tests false by the time of death.
                    unit.data.healthHandler.AddDieAction((Action)delegate
                    {
                        if (MineApBlast)
                        {
                            // The blast is placed at the main rig's position read when death
                            // happens, not at the spawn point, and always with identity rotation.
                            UnityEngine.Object.Instantiate(MineApBlast, unit.data.mainRig.transform.position, Quaternion.identity);
                        }
                        // Multiplying by 0 collapses the whole hierarchy. For example, a scale of
                        // (1,1,1) becomes (0,0,0).
                        unit.transform.localScale *= 0f;
                        // GetComponentsInChildren without includeInactive skips inactive children,
                        // so renderers under inactive objects are not disabled here.
                        foreach (Renderer renderers in claymoreUnit.GetComponentsInChildren<Renderer>())
                            {
                                // This loop runs after the zero scale, so by the end of the action
                                // the mine is both collapsed and not drawn.
                                renderers.enabled = false;
                            }
                    });
                }
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("AT-mine"))
            {
                // Every Rigidbody in the hierarchy, root included, gets the five values; an
                // AT-mine with no rigidbodies runs this loop zero times and still continues with
                // the holder, targeting and eye steps.
                foreach (Rigidbody rigidbodiesATMine in unit.gameObject.GetComponentsInChildren<Rigidbody>())
                {
                    // These five values repeat the Claymore loop exactly; editing one mine's
                    // physics without the other makes the two mines behave differently.
                    rigidbodiesATMine.isKinematic = true;
                    rigidbodiesATMine.freezeRotation = true;
                    rigidbodiesATMine.inertiaTensor = new Vector3(100f, 100f, 100f);
                    rigidbodiesATMine.useGravity = false;
                    rigidbodiesATMine.angularDrag = 10000f;
                }
                // This is the same first-found body as in the Claymore block: the root's Rigidbody
                // when it has one, otherwise the first active one among the children, searched
                // depth first.
                var rigidATMine = unit.gameObject.GetComponentInChildren<Rigidbody>();
                if (rigidATMine)
                {
                    rigidATMine.detectCollisions = false;
                }

                var holderATMine = unit.gameObject.GetComponentInChildren<RigidbodyHolder>();
                // The holder step is independent of the loop above; the per-body kinematic
                // settings were already applied whether or not a RigidbodyHolder exists.
                if (holderATMine)
                {
                    holderATMine.dragMultiplier = 10000f;
                    holderATMine.setKinematic = true;
                }
                unit.targetingPriorityMultiplier = 0f;
                var EyeSpawner = unit.gameObject.GetComponentInChildren<EyeSpawner>();
                if (EyeSpawner)
                {
                    EyeSpawner.SetEyesVisable(false);
                }
                // This is the same setup as the Claymore block, but with the "MineAT" prefab and
                // the small explosion at scale 1 instead of 1.5.
                var MineAtBlast = UModLoader.UPool.MyPool.GetObject("MineAT");
                if (MineAtBlast)
                {
                    ObviZa.SetBundleObject(MineAtBlast, directory + "/particlesystems/Explosion_Small_FX", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "/particlesystems/Explosion_Small_FX");
                }
                // ATMineUnit is the Unit on the GameObject that unit sits on, so the renderer
                // hiding and the die action both run for any live unit.
                var ATMineUnit = unit.gameObject.GetComponent<Unit>();
                if (ATMineUnit)
                {
                    foreach (var ATminemeshrenders in ATMineUnit.GetComponentsInChildren<SkinnedMeshRenderer>())
                    {
                        ATminemeshrenders.enabled = false;
                    }
                    // The die action captures unit, ATMineUnit and MineAtBlast and runs only when
                    // the health handler reports death, not during this call.
                    unit.data.healthHandler.AddDieAction((Action)delegate
                    {
                        if (MineAtBlast)
                        {
                            // Instantiate copies MineAtBlast as it is at death, including whatever
                            // SetBundleObject did to it at spawn.
                            UnityEngine.Object.Instantiate(MineAtBlast, unit.data.mainRig.transform.position, Quaternion.identity);
                        }
                        // The rig position is read on the line above before the scale collapses,
                        // so the blast appears where the mine was.
                        unit.transform.localScale *= 0f;
                        // The renderer search goes through ATMineUnit, whose hierarchy is unit's
                        // own because both sit on one GameObject.
                        foreach (Renderer renderers in ATMineUnit.GetComponentsInChildren<Renderer>())
                            {
                                renderers.enabled = false;
                            }
                    });
                }
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Rain"))
            {
                // The Rain effect is spawned only from the die action, so it appears when this
                // unit dies, not when it spawns.
                var RainFX = UModLoader.UPool.MyPool.GetObject("Rain");
                // With no Rain entry in the pool, SetBundleObject is skipped and the die action
                // below only shrinks the unit to zero scale.
                if (RainFX)
                {
                    // This is the only bundle object here with a non-zero offset vector, (0, 20,
                    // 0).
                    ObviZa.SetBundleObject(RainFX, directory + "/particlesystems/Rain_FX", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 20f, 0f), "/particlesystems/Rain_FX");
                }
                // This die action neither disables renderers nor reads a separate Unit reference;
                // it spawns the Rain copy if one exists and collapses the unit.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    if (RainFX)
                    {
                        // The copy is placed at the main rig's position at death with identity
                        // rotation, as every die action in this method does; nothing here adds the
                        // (0, 20, 0) vector to that position.
                        UnityEngine.Object.Instantiate(RainFX, unit.data.mainRig.transform.position, Quaternion.identity);
                    }
                    unit.transform.localScale *= 0f;
                });
                // Unlike the mine blocks, only the first rigidbody found is frozen here. Any other
                // rigidbodies keep their defaults.
                var rigRainFX = unit.gameObject.GetComponentInChildren<Rigidbody>();
                // If no Rigidbody is found, all six physics settings below are skipped, while the
                // holder, kill timer and targeting steps still run.
                if (rigRainFX)
                {
                    // Collision detection is turned off on the same body that is made kinematic,
                    // whereas the mine blocks make every body kinematic but stop collisions on the
                    // first body only.
                    rigRainFX.detectCollisions = false;
                    rigRainFX.inertiaTensor = new Vector3(100f, 100f, 100f);
                    rigRainFX.isKinematic = true;
                    rigRainFX.freezeRotation = true;
                    rigRainFX.useGravity = false;
                    rigRainFX.angularDrag = 10000f;
                }
                var holderRainFX = unit.gameObject.GetComponentInChildren<RigidbodyHolder>();
                // As in both mines, the holder gets a drag multiplier of 10000 and setKinematic,
                // and only when a holder exists.
                if (holderRainFX)
                {
                    holderRainFX.dragMultiplier = 10000f;
                    holderRainFX.setKinematic = true;
                }
                // Rain adds KillAfterSeconds with 0.1 seconds, which sets the death, and with it
                // the die action that spawns the effect, 0.1 seconds after spawn.
                unit.gameObject.AddComponent<KillAfterSeconds>().seconds = 0.1f;
                // Rain gets the same zero targeting multiplier as the two mines, so a base
                // priority of 8 becomes 0.
                unit.targetingPriorityMultiplier = 0f;
                var EyeSpawner = unit.gameObject.GetComponentInChildren<EyeSpawner>();
                if (EyeSpawner)
                {
                    EyeSpawner.SetEyesVisable(false);
                }
                // Only skinned meshes are hidden at spawn and the die action hides nothing, so
                // plain MeshRenderers on the Rain unit stay enabled until the unit is scaled to
                // zero.
                var RainUnit = unit.gameObject.GetComponent<Unit>();
                if (RainUnit)
                {
                    foreach (var rainmeshrenders in RainUnit.GetComponentsInChildren<SkinnedMeshRenderer>())
                    {
                        rainmeshrenders.enabled = false;
                    }
                }
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("F16"))
            {
                // Ensure runs before the GetComponent<Unit> call on the next line, so that lookup
                // on the root returns a component.
                PortRuntime.Ensure<Unit>(unit.gameObject);
                // A multiplier of 1 keeps the targeting weight unchanged, so this unit remains a
                // normal target; a base priority of 5 stays 5, unlike the 0 most vehicle blocks
                // set.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 1f;
                // 25 is the largest flee distance set anywhere in this method, compared with 10
                // and 5 in later blocks.
                unit.fleesWithinThisManyMeters = 25f;
                // This block has no null checks. If the unit lacks any of these components,
                // GetComponentInChildren returns null and the access throws, which stops the rest
                // of this method.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                // lerpSpeed values set in this method run from 0.01 to 0.05; this block and the
                // Drone block both use 0.02.
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.02f;
                // The lookup reaches the root Unit when the root carries one, because the root is
                // searched before its children.
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // Aircraft use the foot sound slot for their engine loop.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesoundfast");

                // Unlike the mine and rider die actions, this one neither scales the unit to zero
                // nor hides renderers, so the body stays in place after the two explosions.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    // The explosion prefabs are looked up at death time, not at spawn, so the pool
                    // must still hold them when the unit dies.
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    // Both copies share the rig position read at death; the final explosion is
                    // created first, then the components explosion.
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });

                // cowardMultiplier is set after the die action is queued; that order has no effect
                // because the queued action never reads movement settings.
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 1f;
                // This clears the rigidbody's own gravity flag on top of the zero GravityHandler
                // gravity set earlier, so neither source pulls the body down.
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                // CollisionDamage is ensured first, so the next line's lookup cannot return null.
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                // enabled is forced to true whether the CollisionDamage was already present or was
                // just added by Ensure.
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                // Each MountPos line that follows performs its own lookup, and all of them reach
                // the same first MountPos in the hierarchy.
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                // This multiplies the existing strengths rather than setting them. For example, a
                // joint strength of 500 becomes 50000.
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                // killRiderIfVehicleDies ties the rider's death to this vehicle's;
                // killVehicleIfRiderDies is not touched, so the reverse keeps its prefab value.
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                // The same EyeSpawner step that other blocks null-check runs here unguarded, so
                // the unit must carry an EyeSpawner for the settings after it to apply.
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // The root Unit's hierarchy is the same set of objects as unit.gameObject's, so
                // every active skinned mesh on the vehicle is disabled.
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
                // Sphere and capsule colliders are disabled across the whole hierarchy, which
                // includes any rider's colliders present at this point.
                foreach (var sphere in unit.gameObject.GetComponentsInChildren<SphereCollider>())
                {
                    // Only sphere and capsule colliders are disabled; box and mesh colliders stay
                    // active, so those shapes still collide.
                    sphere.enabled = false;
                }
                foreach (var capsule in unit.gameObject.GetComponentsInChildren<CapsuleCollider>())
                {
                    capsule.enabled = false;
                }
                // EnableCollision is switched off last, after the sphere and capsule colliders are
                // already disabled.
                unit.gameObject.GetComponentInChildren<MountPos>().EnableCollision = false;

            }


            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 4"))
            {
                // This hides every Renderer, not only skinned meshes, so attachments with plain
                // meshes go invisible too.
                foreach (var meshrenders in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    // Renderer is the base type of mesh, skinned mesh, particle and line
                    // renderers, so every active one under the root Unit is disabled, effects
                    // included.
                    meshrenders.enabled = false;
                }
                // No null check guards this lookup, so the rider must carry an EyeSpawner, or the
                // remaining settings in this block are not reached.
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // The queued action spawns the components explosion and collapses the unit only at
                // death; the pool must still hold that name then, since Instantiate does not
                // accept a null original.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                // Several riders both disable all renderers and call HideBody. Keep both when
                // editing, since they act separately.
                VehicleCompatibility.HideBody(unit);
                // freezeRotation stops physics from turning the body while it stays dynamic.
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                // A non-kinematic body with gravity off, as set at the end of this block, still
                // answers to joint forces and collisions but does not fall.
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                // With this false, the vehicle survives the rider's death, while
                // killRiderIfVehicleDies below still removes the rider when the vehicle dies.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                // neverLetGo and LockedLegs are set on the same first MountPos as the kill flags
                // before and after them.
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().LockedLegs = true;
                // The strengths are multiplied, not set, so the result depends on the prefab
                // value; an angular strength of 2000 becomes 200000 and a linear one of 300
                // becomes 30000.
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                // dieDelay is set to 100, a large value compared with the other timings in this
                // file.
                unit.gameObject.GetComponentInChildren<MountPos>().dieDelay = 100f;
                // The root Unit's targeting weight drops to 0, so a base priority of 4 becomes 0.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // Collision detection is switched on for the first Rigidbody whatever the prefab
                // had, while gravity keeps its prefab value until the last line of the block.
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                // Gravity is turned off last; no physics step runs during this method, so the body
                // never falls in between.
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }


            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 10"))
            {
                // Searching from the root Unit covers the same objects as searching
                // unit.gameObject, since the Unit sits on that object.
                foreach (var meshrenders in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // This die action is the same as Tank rider 4's and captures only unit, so it
                // reads the rig position at death through that reference.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                // Collisions are enabled before the body becomes kinematic on the next line; a
                // kinematic body still collides with dynamic ones.
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                // Tank rider 10 and 11 are kinematic, while Tank rider 4 is not. The three blocks
                // are otherwise nearly identical, so check this flag when merging them.
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().LockedLegs = true;
                // This is the same hundredfold multiply as in Tank rider 4, so an angular strength
                // of 50 becomes 5000.
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().dieDelay = 100f;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }


            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 11"))
            {
                foreach (var meshrenders in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                VehicleCompatibility.HideBody(unit);
                // Rotation, kinematic and collisions are set here in a different order from Tank
                // rider 10, but all three land before any physics step, so the end state is the
                // same.
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().LockedLegs = true;
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                // Only Tank rider 4, 10 and 11 set dieDelay; the other riders keep the prefab's
                // delay.
                unit.gameObject.GetComponentInChildren<MountPos>().dieDelay = 100f;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank"))
            {
                // The Tank block null-checks its handlers, but the MountPos lines below do not, so
                // a tank without a MountPos throws there.
                var movement = unit.gameObject.GetComponentInChildren<MovementHandler>();
                // Each handler step runs only if that handler is found, so a tank without one
                // keeps the prefab value and the block carries on.
                if (movement)
                {
                    // 0.025 lies between the 0.02 of the Drone block and the 0.03 of the Attack
                    // helicopter block.
                    movement.lerpSpeed = 0.025f;
                }
                var rotation = unit.gameObject.GetComponentInChildren<RotationHandler>();
                if (rotation)
                {
                    // This is the only block that changes RotationHandler.
                    rotation.rotationMultiplier = 0.15f;
                }
                // Disabling SinkOnDeath keeps the wreck from running that component's death
                // behaviour.
                var SINKER = unit.gameObject.GetComponentInChildren<SinkOnDeath>();
                if (SINKER)
                {
                    // The SinkOnDeath component stays attached but disabled, and Unity stops
                    // calling its per-frame methods while it is disabled.
                    SINKER.enabled = false;
                }

                // This line reads the root Unit directly; that Unit exists while unit does, since
                // unit sits on the same GameObject.
                unit.gameObject.GetComponent<Unit>().neverStopRunning = true;
                // Killing the vehicle with its rider, and the rider with the vehicle, ties the two
                // lifetimes together both ways.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                // neverLetGo goes to the same first MountPos whose two kill flags are set around
                // it.
                unit.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
            }


            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Vehicle1"))
            {
                // Only skinned meshes are hidden, so plain mesh renderers on the vehicle stay
                // visible.
                foreach (var meshrenders in unit.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
                // canFall is turned off so this unit is not treated as falling, while gravity
                // stays on for its rigidbody.
                unit.GetComponent<Unit>().data.canFall = false;
                // This die action only spawns the components explosion; unlike the rider blocks,
                // it leaves the scale and the renderers as they are.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                // Vehicle1 is weighted 0 as a target, so a base priority of 6 becomes 0.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // The first RigidbodyHolder must exist here, since the line has no check.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Collisions and gravity are both on, so unless the prefab made it kinematic, this
                // body acts as an ordinary falling, colliding one.
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.GetComponentInChildren<Rigidbody>().useGravity = true;
                unit.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }

            // Vehicle2 repeats the Vehicle1 block line for line; keep the two in step when editing
            // either.
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Vehicle2"))
            {
                foreach (var meshrenders in unit.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.GetComponent<Unit>().data.canFall = false;
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.GetComponentInChildren<Rigidbody>().useGravity = true;
                unit.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Pac3"))
            {
                // Pac3 and Bringer2 search the whole GameObject for Renderers, not only children
                // of the Unit component. The result is the same here, because Unit sits on
                // unit.gameObject.
                foreach (var meshrenders in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    // Every Renderer in the hierarchy is disabled and no HideBody call follows, so
                    // only drawing changes; colliders and physics keep their prefab values.
                    meshrenders.enabled = false;
                }
                // Pac3's die action spawns both explosions but does not scale the unit to zero,
                // which Bringer2's action below does.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Bringer2"))
            {
                foreach (var meshrenders in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
            }

            // Bringer keeps its visuals and only gains the death explosion and the zero scale.
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Bringer"))
            {
                // The action is queued at spawn but reads the pool only at death, so the
                // components explosion must be in the pool by then.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
            }

            // Missile Launcher only hides its renderers. It keeps its physics and targeting.
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Missile Launcher"))
            {
                // The search covers the root and every active child, so weapon and prop renderers
                // go dark along with the body.
                foreach (var meshrenders in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
            }

            //Tank rider 1
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 1"))
            {
                // All renderers under the root Unit go dark, but this rider has no HideBody call,
                // unlike riders 3 to 7 and 9 to 11.
                foreach (var meshrenders in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                // canFall is switched off only for riders 1 and 2.
                unit.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Here the vehicle dies with its rider, the opposite of riders 3, 4, 5, 10 and 11.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                // Tank rider 1 is the only tank rider that leaves gravity on, and its collisions
                // stay on as well.
                unit.GetComponentInChildren<Rigidbody>().useGravity = true;
                unit.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }

            //Tank rider 2
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 2"))
            {
                // Only skinned meshes are hidden and HideBody is not called, so plain meshes on
                // this rider stay visible.
                foreach (var meshrenders in unit.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                // freezeRotation false and isKinematic false leave this body free to move and
                // turn; it is the only tank rider block that explicitly unfreezes rotation.
                unit.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                unit.GetComponentInChildren<Rigidbody>().isKinematic = false;
                // Gravity is off on a dynamic body, so it reacts to joints and hits but does not
                // fall.
                unit.GetComponentInChildren<Rigidbody>().useGravity = false;
                unit.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }

            //Tank rider 3
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 3"))
            {
                // This rider searches unit.gameObject for renderers, the same objects that the
                // root Unit search in the other rider blocks covers.
                foreach (var meshrenders in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                // With rotation frozen and the body kinematic, physics neither moves nor turns it.
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                // Riders 3, 4, 5, 10 and 11 multiply their joint strengths; riders 1, 2 and 6 to 9
                // keep the prefab values.
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                // The die action is queued between mount edits; it runs only at death, so its
                // place in this sequence changes nothing now.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                // Collisions are off for this body, while riders 1, 2, 4, 10 and 11 turn them on.
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            //Tank rider 9
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 9"))
            {
                // Riders 6 to 9 hide renderers and eyes but queue no die action, so at their death
                // this method spawns no explosion and leaves the scale alone.
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                // The body is non-kinematic with rotation frozen, so forces can still move it, but
                // physics cannot turn it.
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            //Tank rider 8
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 8"))
            {
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // This chain of checks makes the line a no-op, instead of throwing, when the
                // holder or its first rig is missing.
                var rigidbodyHolder = unit.gameObject.GetComponentInChildren<RigidbodyHolder>();
                // Only AllRigs[0] is scaled to zero, so other rigs and their children keep their
                // size.
                if (rigidbodyHolder != null && rigidbodyHolder.AllRigs != null && rigidbodyHolder.AllRigs.Length != 0 && rigidbodyHolder.AllRigs[0] != null) { rigidbodyHolder.AllRigs[0].transform.localScale *= 0f; }
                // The Rigidbody lookup runs after the first rig is scaled to zero; scaling removes
                // no component, so the lookup still finds the same body.
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            //Tank rider 7
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 7"))
            {
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                // Rider 7 is kinematic, as riders 3, 10 and 11 are, while riders 2, 4, 5, 6, 8 and
                // 9 stay dynamic.
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            //Tank rider 6
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 6"))
            {
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                // Rider 6 differs from rider 7 only in this flag, staying non-kinematic.
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            //Tank rider 5
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Tank rider 5"))
            {
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                // Rider 5 keeps the vehicle alive when it dies, as rider 3 does, and queues the
                // same die action.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("P90"))
            {
                // No check guards this lookup, so the unit must carry a RigidbodyHolder for the
                // type change on the next line to run.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Setting the unit type to Melee changes how the game's AI treats this unit, even
                // though it carries a ranged weapon.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Battlefield Medic"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // fleesWithinThisManyMeters is 10 for medics and 5 for the Remington units.
                // Smaller values mean the unit flees only from closer enemies.
                unit.fleesWithinThisManyMeters = 10f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Battlefield Medic(Paratrooper)"))
            {
                // A gravity of 0.1, against 0 for aircraft, gives paratroopers a slow descent, and
                // the variants below also turn off fall damage.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                // This paratrooper also gets a flee distance of 10, which most paratrooper blocks
                // below do not set.
                unit.fleesWithinThisManyMeters = 10f;
                // This is the only paratrooper block that keeps fall damage.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }


            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("P90(Paratrooper)"))
            {
                // Low gravity is applied through GravityHandler only; the rigidbody's own
                // useGravity flag keeps the prefab value.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                // takeFallDamage is cleared on the data of the first Unit found, which is the root
                // Unit when the root carries one.
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            // The paratrooper blocks from here down are identical apart from their literal, except
            // one that also sets a flee distance of 5.
            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("SS2 AR(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("AK-47(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("VSS MK1(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Remington(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                // A flee distance of 5 matches the one set in the ground block with the same base
                // name further down.
                unit.fleesWithinThisManyMeters = 5f;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("AR-15(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("M249(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("FN-Scar(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Reinforcer21"))
            {
                // The Reinforcer blocks search the GameObject itself for every Renderer and then
                // also call HideBody.
                foreach (var meshrenders in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                // Reinforcer21 and Reinforcer20 leave rotation free and turn gravity off.
                // Reinforcer23 keeps gravity on and detects collisions.
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                // The body is non-kinematic with rotation free and gravity off, so it can be
                // pushed and turned but does not fall.
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Reinforcer23"))
            {
                foreach (var meshrenders in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                // Reinforcer23 is the only Reinforcer with a die action, and it keeps the vehicle
                // alive when its rider dies.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Reinforcer20"))
            {
                foreach (var meshrenders in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                // Reinforcer20 sets the same values as Reinforcer21, with the targeting priority
                // set earlier in the sequence; the order changes nothing because no setting reads
                // another.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Transport plane"))
            {
                PortRuntime.Ensure<Unit>(unit.gameObject);
                // The transport plane sets angular drag but leaves GravityHandler untouched, so
                // only the rigidbody's gravity flag is off.
                unit.gameObject.GetComponentInChildren<Rigidbody>().angularDrag = 15f;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // neverStopRunning is set without touching MovementHandler, so lerpSpeed and
                // cowardMultiplier keep their prefab values in this block.
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesound");
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                // The transport plane queues no die action, so at its death this method spawns no
                // explosion.
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("SR-71 Blackbird"))
            {
                PortRuntime.Ensure<Unit>(unit.gameObject);
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                // 0.035 lies between the 0.03 of the Attack helicopter block and the 0.05 of the
                // Transport helicopter block.
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.035f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // cowardMultiplier ranges from 1 for helicopters down to 0.01 for the bomber and
                // the drone.
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 0.05f;
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesoundfast");
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // Skinned meshes are hidden last here; the order against the mount steps does not
                // matter because none of them reads renderer state.
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("B2 Stealth Bomber"))
            {
                PortRuntime.Ensure<Unit>(unit.gameObject);
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                // 0.01 is the smallest lerpSpeed set in this method.
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.01f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 0.01f;
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesoundfast");
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Attack helicopter"))
            {
                PortRuntime.Ensure<Unit>(unit.gameObject);
                // The attack helicopter disables its sphere and capsule colliders before
                // CollisionDamage is ensured below.
                foreach (var sphere in unit.gameObject.GetComponentsInChildren<SphereCollider>())
                {
                    sphere.enabled = false;
                }
                foreach (var capsule in unit.gameObject.GetComponentsInChildren<CapsuleCollider>())
                {
                    capsule.enabled = false;
                }
                // Both helicopter blocks keep a targeting multiplier of 1, so a base priority of 5
                // stays 5.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 1f;
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.03f;
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 1f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // Both helicopter blocks pass the same attackhelicopter sound key.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/attackhelicopter");

                // The action spawns two explosions at death and scales and hides nothing; the pool
                // must hold both names when it runs.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });

                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                // EnableCollision false on the mount stops the mount position from creating
                // collision between the rider and the vehicle.
                unit.gameObject.GetComponentInChildren<MountPos>().EnableCollision = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Transport helicopter"))
            {
                PortRuntime.Ensure<Unit>(unit.gameObject);
                // The die action is queued right after Ensure and before every other setting; it
                // reads only unit and the pool, at death.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 1f;
                // 0.05 is the largest lerpSpeed set in this method.
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.05f;
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 1f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/attackhelicopter");
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                // Unlike the attack helicopter, this block leaves sphere and capsule colliders
                // enabled and only turns off mount collision.
                unit.gameObject.GetComponentInChildren<MountPos>().EnableCollision = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Lieutenant"))
            {
                // This block changes only mount flags, unit type and flee distance; renderers,
                // eyes and physics keep their prefab values.
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.fleesWithinThisManyMeters = 10f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Artillery-strike caller"))
            {
                // These are the same four settings as the Lieutenant block in a different order;
                // the order does not matter since none reads another.
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.fleesWithinThisManyMeters = 10f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Artillery"))
            {
                // Artillery hides the body and skinned meshes but keeps its collisions and physics
                // defaults.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // Skinned meshes are hidden after HideBody, and plain mesh renderers stay visible.
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Drone"))
            {
                PortRuntime.Ensure<Unit>(unit.gameObject);
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.02f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // The Drone block is the only one that passes the rocketthrusthers sound key.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/rocketthrusthers");
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 0.01f;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                foreach (var meshrenders in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    meshrenders.enabled = false;
                }
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("RPG"))
            {
                // The blocks from here to Grenade thrower apply these same two lines; Remington
                // and Flamethrower add more on top.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Minigun"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("VSS MK1"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Grenade Launcher"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("SS2 AR"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Cheytac Intervention"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Remington"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                unit.fleesWithinThisManyMeters = 5f;
                // This multiplies the existing value. For example, a muscle control of 1 becomes
                // 5.
                unit.gameObject.GetComponentInChildren<Unit>().data.muscleControl *= 5f;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Flamethrower"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
                // Flamethrower is the only block in this group with a die action; it spawns the
                // components explosion at death and leaves the body in place.
                unit.data.healthHandler.AddDieAction((Action)delegate
                {
                    UnityEngine.Object.Instantiate(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Deagle"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("AK-47"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("AR-15"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("M249"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("FN-Scar"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Riot Police"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Dual Uzi"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Blitz shield"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Grenade thrower"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Melee;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Sandbags"))
            {
                // Every prop block follows the same order: HideBody, friend targeting and zero
                // priority, the static mesh, then a MeshCollider, the layer loop and a
                // NavMeshObstacle on the named child.
                VehicleCompatibility.HideBody(unit);
                // Props target friends and have zero priority, so opposing units stop choosing
                // them as targets.
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // Sandbags, Crate, ruins 2 and ruins 3 hide eyes; the other props skip this step.
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // The root scale is reset to 1 so that the mesh scale passed next applies on its
                // own.
                unit.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                // The last argument names the child that the Find calls below look up. If it
                // differs from the name SetStaticMesh gives the child, Find returns null and the
                // following line throws.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/Sandbags", 1.275f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Sandbags");
                // The MeshCollider is added after the mesh exists, so it can take its shape from
                // the mesh on that child.
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Sandbags").gameObject.AddComponent<MeshCollider>();
                // AddComponent takes effect at once, so this search already includes the collider
                // added on the line above.
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    // Layer 9 is applied to every MeshCollider in the unit, including any that
                    // existed before this prop mesh.
                    collider.gameObject.layer = 9;
                }
                // Transform.Find with a plain name searches only direct children of the root, so
                // the mesh child must sit right under it.
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Sandbags").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                // With carving and carveOnlyStationary both set, Unity cuts the obstacle into the
                // navmesh only while it is not moving, so agents path around the prop.
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("ruins 2"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // The scale (0.02) and the -90° X rotation depend on the imported model's units
                // and axes. Change them together with the asset.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/warruin", 0.02f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 3.55f, 0f), "warruin");
                // The MeshCollider goes on the warruin child, not on the root, so the root gains
                // no new collider.
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("warruin").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                // Find is called again rather than reusing the earlier lookup, repeating the same
                // child-name match.
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("warruin").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("ruins 3"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // The asset is ruins2 while the literal is ruins 3; the path, the child name and
                // both Find calls must all use ruins2.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/ruins2", 1f, new Vector3(-90f, 90f, 0f), new Vector3(0f, 0f, 0f), "ruins2");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins2").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins2").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Crate"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/crate", 0.5f, new Vector3(0f, 90f, 0f), new Vector3(0f, 0.75f, 0f), "crate");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("crate").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("crate").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Map1"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // Map1 is the largest prop, at scale 3, and, like the ruins and walls, it does not
                // hide eyes.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/map1", 3f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0.5f, 0f), "map1");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("map1").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("map1").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("ruins 1"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // ruins 1 loads the ruins asset and ruins 3 loads ruins2, so literal numbers and
                // asset names do not line up.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/ruins", 0.01f, new Vector3(-90f, 90f, 0f), new Vector3(0f, 0f, 0f), "ruins");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Watchtower 1"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // Watchtower 1 is the only prop whose last Vector3 has a negative Y, -1.5.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/watchtower1", 2f, new Vector3(-90f, 0f, 0f), new Vector3(0f, -1.5f, 0f), "watchtower1");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("watchtower1").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("watchtower1").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Watchtower 2"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // The path, the child name and both Find calls spell Watchtower2 with a capital W;
                // they have to stay identical.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/Watchtower2", 0.25f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0.2f, 0f), "Watchtower2");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Watchtower2").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Watchtower2").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Military base wall(front)"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/militarybasewall", 0.3f, new Vector3(0f, 90f, 0f), new Vector3(0f, 0f, 0f), "militarybasewall");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<MeshCollider>();
                // The indexed loop over the array does the same as the foreach the other props
                // use.
                MeshCollider[] colliders = unit.gameObject.GetComponentsInChildren<MeshCollider>();
                for (int i = 0; i < colliders.Length; i++)
                {
                    colliders[i].gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Military base wall(side)"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // The side wall reuses the front wall's mesh with no rotation and a -0.85 Z
                // offset, instead of the 90° Y rotation.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/militarybasewall", 0.3f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, -0.85f), "militarybasewall");
                // Front and side walls create a child under the same name, so the Find calls in
                // both blocks look for militarybasewall.
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Concrete barricade(front)"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/concretebarricade", 1.15f, new Vector3(0f, 90f, 0f), new Vector3(0f, 0.75f, 0f), "concretebarricade");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("Concrete barricade(side)"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // The side barricade mirrors the front one, swapping the 90° Y rotation for a
                // -0.35 Z offset.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/concretebarricade", 1.15f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0.75f, -0.35f), "concretebarricade");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("hesco barrier"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // The hesco barrier and the spiked barrier use very small scales (0.01 and 0.05),
                // so their source models must be very large.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/hescobarrier", 0.01f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, -0.35f), "hescobarrier");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("hescobarrier").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("hescobarrier").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                obstacle.carveOnlyStationary = true;
            }

            if (UModLoader.UFunctions.ModName(unit.Entity) ==
                UModLoader.UFunctions.ModNamify("barrier w/ spikes"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // The literal contains a slash; it goes through ModNamify like any other, so the
                // registered unit name must contain the same slash.
                ObviZa.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, directory + "/barrierwithspikes", 0.05f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0f, 0f), "barrierwithspikes");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("barrierwithspikes").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider collider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    collider.gameObject.layer = 9;
                }
                UnityEngine.AI.NavMeshObstacle obstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("barrierwithspikes").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                obstacle.carving = true;
                // No prop block queues a die action, so at a prop's death this method spawns no
                // explosion.
                obstacle.carveOnlyStationary = true;
            }


        }
    }
}
