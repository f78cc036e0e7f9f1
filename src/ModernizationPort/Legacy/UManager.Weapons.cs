/*
 * Sets up a unit's held weapon by comparing UFunctions.ModName of the unit's entity against
 * UFunctions.ModNamify of a fixed name, in a long chain of independent if blocks. The hand
 * argument limits most blocks to the right or left weapon. Blocks without a hand test apply to
 * whichever weapon is passed. A block writes in a fixed order, and later writes win, to the weapon
 * GameObject, the passed MeleeWeapon or RangeWeapon, template weapons from LegacyTemplates and
 * ULoader.VDic, pooled objects from UPool.MyPool, and magazine values from LegacyMagazine.For. The
 * grenade blocks clone template rounds into a per-unit PortUnitState list, so their edits stay
 * with that unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UModLoader;

using Landfall.TABS;

namespace ModernizationPort.Legacy
{
public partial class UManager
{
	/// <summary>
	/// EditWeapons returns nothing and works only through side effects on the passed weapon and on
	/// components it reaches from it. Every block recomputes the unit's mod name and compares it
	/// with one ModNamify result. The blocks are plain ifs, not else-ifs, so two blocks run in one
	/// call only when they share a name; the right and left pairs for one unit are kept apart by
	/// the hand test. Most blocks read melee or range directly, so they assume the argument that
	/// matches the unit's weapon kind is non-null.
	/// </summary>
	public void EditWeapons(GameObject weapon, HoldingHandler.HandType hand, Team team, Unit unit, MeleeWeapon melee, RangeWeapon range, LandfallUnitDatabase db)
	{
		// The Claymore weapon is pinned in place and made to hit very hard. A kinematic body with
		// frozen rotation, a large inertia tensor and heavy angular drag keeps physics from
		// turning it. Its CollisionWeapon gets a much larger impact and a 0.01 s cooldown. The
		// MeleeWeapon flags let it deal damage outside a swing and keep it marked as swinging. The
		// block tests no hand, so both hands' weapons get these settings.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Claymore"))
		{
			// Here, as in most blocks that give the weapon a bundle path, ClearWeaponArtefacts
			// runs before ObviZa.SetBundleObject. The path is directory plus a subpath, and that
			// same subpath is passed again as the last argument. The float and the two vectors are
			// the values that later blocks change to fit each model.
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/ClaymoreAP", 0.5f, new Vector3(45f, 0f, 0f), new Vector3(0f, 0f, -0.2f), "/guns/ClaymoreAP");
			// GetComponentInChildren checks the weapon object before its children and returns only
			// the first active match, so one Rigidbody is tuned. Unity's bool test is false for a
			// null or destroyed object, so a weapon without a body skips this step. The tensor of
			// (100, 100, 100) and the angular drag of 10000 back up the frozen rotation.
			Rigidbody body = weapon.GetComponentInChildren<Rigidbody>();
			if (body)
			{
				body.isKinematic = true;
				body.freezeRotation = true;
				body.inertiaTensor = new Vector3(100f, 100f, 100f);
				body.angularDrag = 10000f;
			}
			// Only the first active CollisionWeapon under the weapon is changed. If there is none,
			// the bool test skips the block.
			CollisionWeapon collisionWeapon = weapon.GetComponentInChildren<CollisionWeapon>();
			if (collisionWeapon)
			{
				// The impact factor is multiplied, not set, so it scales whatever the prefab
				// holds: an impactMultiplier of 1 becomes 1000, and a second pass over the same
				// weapon would make it 1000000. The self-damage factor and the cooldown are set
				// outright, so repeated passes leave them at 500 and 0.01.
				collisionWeapon.impactMultiplier *= 1000f;
				collisionWeapon.selfDamageMultiplier = 500f;
				collisionWeapon.cooldown = 0.01f;
			}
			// These writes go to the melee argument, not to a component looked up from the weapon.
			// They reach whichever MeleeWeapon the caller passed and are skipped when it is null
			// or destroyed.
			if (melee)
			{
				melee.canDealDamageOutSideOfSwing = true;
				melee.isSwinging = true;
				melee.setDirectionContinious = true;
				melee.internalCooldown = 0.01f;
			}
		}
		// AT-mine repeats every Claymore setting. Only the bundle subpath and the offset z differ:
		// -0.1 here against -0.2 there. A change meant for both weapons has to be made in both
		// blocks.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AT-mine"))
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/anti-tank-mine", 0.5f, new Vector3(45f, 0f, 0f), new Vector3(0f, 0f, -0.1f), "/guns/anti-tank-mine");
			Rigidbody body = weapon.GetComponentInChildren<Rigidbody>();
			if (body)
			{
				body.isKinematic = true;
				body.freezeRotation = true;
				body.inertiaTensor = new Vector3(100f, 100f, 100f);
				body.angularDrag = 10000f;
			}
			CollisionWeapon collisionWeapon = weapon.GetComponentInChildren<CollisionWeapon>();
			if (collisionWeapon)
			{
				collisionWeapon.impactMultiplier *= 1000f;
				collisionWeapon.selfDamageMultiplier = 500f;
				collisionWeapon.cooldown = 0.01f;
			}
			if (melee)
			{
				melee.canDealDamageOutSideOfSwing = true;
				melee.isSwinging = true;
				melee.setDirectionContinious = true;
				melee.internalCooldown = 0.01f;
			}
		}
		// Tank tests no hand and writes through range, so it assumes a RangeWeapon was passed for
		// each weapon this unit holds. It sets reach to 250 and spread to 2 and leaves every other
		// prefab value as it is.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank"))
		{
			range.maxRange = 250f;
			range.spread = 2f;
		}
		// Tank rider 10 resets the weapon scale to 1 and tunes the launcher. Some writes go
		// through weapon.GetComponentInChildren<RangeWeapon>() and the rest through range. Both
		// reach the same component only when range is the first active RangeWeapon under the
		// weapon. The internalCooldown of 10.5 s is set on the looked-up component.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 10"))
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			// positionOffset is a field of the RangeWeapon, so its y can be written in place. The
			// shot origin drops by 2.25 along y, and characterForwardOffset is set to 1.5.
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -2.25f;
			weapon.GetComponentInChildren<RangeWeapon>().characterForwardOffset = 1.5f;
			range.maxRange = 200f;
			range.numberOfObjects = 1;
			// The projectile is the pooled object stored under the key rocket. The same key
			// supplies the Javelin, Pac3, Missile Launcher, RPG, Flamethrower and several
			// tank-rider launchers, so they all share what the pool returns for it.
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
			range.charge = 1f;
			range.projectileSpeedSpread = 1f;
			range.spread = 5f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 10.5f;
		}
		// Javelin uses ObviZa.SetStaticMesh instead of a bundle, with 0.0038 as its float
		// argument. It then sets the weapon's own localScale to (1, 1, 1), so the weapon transform
		// itself is not shrunk. It fires one rocket per shot with a 7.5 s internal cooldown.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher"))
		{
			ClearWeaponArtefacts(weapon);
			// For SetStaticMesh the last argument is the fixed string ObviZa Mesh Object, not a
			// repeat of the path as in the bundle calls.
			ObviZa.SetStaticMesh(weapon, directory + "/javelin", 0.0038f, new Vector3(0f, 0f, 0f), new Vector3(0.15f, 0.4f, -0.3f), "ObviZa Mesh Object");
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.numberOfObjects = 1;
			range.internalCooldown = 7.5f;
			// Transform.localPosition returns a Vector3 value, so a copy is edited and written
			// back. The offsets are added to the current pose. A RightHand at (0, 0, 0) ends at
			// (0.185, 0.25, -0.2), and a LeftHand at (0, 0, 0) ends at (0.15, 0.2, -0.1). Because
			// the offsets are relative, each further pass moves the hands again. A hand that is
			// not found is skipped by the bool test.
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				localPosition.x += 0.185f;
				localPosition.y += 0.25f;
				localPosition.z -= 0.2f;
				rightHand.localPosition = localPosition;
			}
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.x += 0.15f;
				localPosition.y += 0.2f;
				localPosition.z -= 0.1f;
				leftHand.localPosition = localPosition;
			}
			range.spread = 2.5f;
			// GetComponent reads only the weapon object itself, not its children, so the Holdable
			// must sit on the weapon root. The y of relativePosition becomes 6 and the sound key
			// is set to Modernization/RPGsound.
			weapon.GetComponent<Holdable>().holdableData.relativePosition.y = 6f;
			range.SoundRef = "Modernization/RPGsound";
			// The rocket is assigned before maxRange is set to 100. The order does not matter
			// because the two writes touch different fields.
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
			range.maxRange = 100f;
		}
		// Bringer's right-hand weapon gets a 1 s cooldown on its Weapon component and a damage of
		// 15 on the first active CollisionWeapon. The left hand is left as the prefab has it.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = 1f;
			weapon.GetComponentInChildren<CollisionWeapon>().damage = 15f;
		}
		// Bringer2 repeats Bringer's two writes exactly, so the two units stay the same unless
		// both blocks are edited.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer2") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = 1f;
			weapon.GetComponentInChildren<CollisionWeapon>().damage = 15f;
		}
		// Pac3 zeroes the weapon scale and fires single rockets from a raised, pulled-back shoot
		// position. Reach is 200, at most one projectile leaves per frame, charge is 0.885 and
		// spread is a wide 50. The magazine holds 10 rounds.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Pac3") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(0f, 0f, 0f);
			weapon.GetComponentInChildren<RangeWeapon>().maxRange = 200f;
			range.maxProjectilesPerFrane = 1;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
			ShootPosition shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				// The new position is in the local space of the ShootPosition's parent: 2 up and
				// 3.75 back. The -0f component equals 0.
				shootPosition.gameObject.transform.localPosition = new Vector3(-0f, 2f, -3.75f);
			}
			range.numberOfObjects = 1;
			// Each line calls LegacyMagazine.For(range) again and sets one property on what it
			// returns. In every block that sets a magazine, InitialAmmo equals Capacity and
			// ShotInterval equals range.internalCooldown. Keep these pairs matched when changing
			// one. Here, if one round leaves per ShotInterval, 10 rounds last 10 × 1 = 10 s before
			// the 15 s reload.
			LegacyMagazine.For(range).ShotInterval = 1f;
			LegacyMagazine.For(range).InitialAmmo = 10;
			LegacyMagazine.For(range).Capacity = 10;
			LegacyMagazine.For(range).ReloadSeconds = 15f;
			// A charge of 0.885 with a projectileSpeedSpread of 1 and a spread of 50 is shared
			// with the Missile Launcher and Reinforcer20 blocks.
			range.charge = 0.885f;
			range.projectileSpeedSpread = 1f;
			range.spread = 50f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 1f;
		}
		// Missile Launcher differs from Pac3 in its shoot position (0, 2, 0.75), a delayPerSpawn
		// of 1, a smaller magazine and a 0.5 s interval.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Missile Launcher") && hand == HoldingHandler.HandType.Right)
		{
			// A zero localScale collapses the weapon and all its children to a point, so its
			// meshes take no visible space.
			weapon.transform.localScale = new Vector3(0f, 0f, 0f);
			weapon.GetComponentInChildren<RangeWeapon>().maxRange = 200f;
			range.delayPerSpawn = 1f;
			range.maxProjectilesPerFrane = 1;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
			ShootPosition shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 2f, 0.75f);
			}
			range.numberOfObjects = 1;
			// At one round per 0.5 s, 5 rounds last 5 × 0.5 = 2.5 s before the 8 s reload. The
			// looked-up RangeWeapon's internalCooldown is also set to 0.5 at the end of the block.
			LegacyMagazine.For(range).ShotInterval = 0.5f;
			LegacyMagazine.For(range).InitialAmmo = 5;
			LegacyMagazine.For(range).Capacity = 5;
			LegacyMagazine.For(range).ReloadSeconds = 8f;
			range.charge = 0.885f;
			range.projectileSpeedSpread = 1f;
			range.spread = 50f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 0.5f;
		}
		// Tank rider 11 tests no hand. It hides the weapon by multiplying its scale by zero and
		// turns it into a chest-fired long burst that uses template 44's shoot event and
		// projectile. Recoil is removed, the Rigidbody is frozen and kinematic, and maxAngle of
		// 360 places no limit on aiming direction.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 11"))
		{
			weapon.transform.localScale *= 0f;
			// LegacyTemplates.Weapon(44) is looked up again on every line that uses it. The block
			// copies the template's shootEvent and ObjectToSpawn into range, while the sound key
			// is set separately to Modernization/m249.
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.SoundRef = "Modernization/m249";
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
			ShootPosition shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				// The shoot position sits 0.85 below and 1.15 ahead of its parent.
				// characterForwardOffset then adds a further 1 along the character's forward
				// direction.
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, -0.85f, 1.15f);
			}
			range.characterForwardOffset = 1f;
			// GetComponent finds HoldingAnimation only on the weapon root. Setting delay to 0 and
			// raising upRotation.y to 3 change the holding pose.
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
			weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10f, 10f, 10f);
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 3f;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;
			// If 300 objects leave one every 0.05 s, the first and last are 299 × 0.05 = 14.95 s
			// apart. That falls inside the 20 s internal cooldown.
			range.numberOfObjects = 300;
			range.delayPerSpawn = 0.05f;
			range.internalCooldown = 20f;
			range.charge *= 1f;
			// Chest spawning, a maxAngle of 360 and Ground alignment are written here. The
			// alignment goes through GetComponentInChildren<RangeWeapon>() rather than range.
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 200f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 3.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
		}
		// F16, SR-94 Blackbird, Drone, B2 Stealth Bomber and Attack helicopter share the same two
		// writes. Melee reach becomes 0.1 and the cooldown becomes positive infinity, which any
		// finite elapsed time stays below. None of them tests the hand, so every melee weapon such
		// a unit is passed gets both.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("F16"))
		{
			melee.maxRange = 0.1f;
			melee.internalCooldown = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SR-94 Blackbird"))
		{
			melee.maxRange = 0.1f;
			melee.internalCooldown = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Drone"))
		{
			melee.maxRange = 0.1f;
			melee.internalCooldown = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("B2 Stealth Bomber"))
		{
			melee.maxRange = 0.1f;
			melee.internalCooldown = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Attack helicopter"))
		{
			melee.maxRange = 0.1f;
			melee.internalCooldown = float.PositiveInfinity;
		}
		// Tank rider 3 strips the weapon's box colliders and particle components, hides it, and
		// makes it a chest-fired automatic gun with a 150-round magazine. The block tests no hand.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 3"))
		{
			BoxCollider[] boxColliders = weapon.GetComponentsInChildren<BoxCollider>();
			foreach (BoxCollider boxCollider in boxColliders)
			{
				// UnityEngine.Object.Destroy takes effect at the end of the frame. Components
				// destroyed here are still present for the rest of this call, so the later
				// GetComponentsInChildren calls still list anything not yet removed.
				UnityEngine.Object.Destroy(boxCollider);
			}
			ParticleSystem[] particleSystems = weapon.GetComponentsInChildren<ParticleSystem>();
			foreach (ParticleSystem particleSystem in particleSystems)
			{
				UnityEngine.Object.Destroy(particleSystem);
			}
			ParticleSystemRenderer[] particleRenderers = weapon.GetComponentsInChildren<ParticleSystemRenderer>();
			foreach (ParticleSystemRenderer particleRenderer in particleRenderers)
			{
				UnityEngine.Object.Destroy(particleRenderer);
			}
			// After the strip, the scale is set to zero and both recoil values to 0. The shoot
			// position moves to (0, -1, 1.15).
			weapon.transform.localScale = new Vector3(0f, 0f, 0f);
			range.SoundRef = "Modernization/m249";
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
			ShootPosition shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, -1f, 1.15f);
			}
			// If one round leaves per 0.085 s, 150 rounds last 150 × 0.085 = 12.75 s before the 10
			// s reload. Here ReloadSound is directory plus /reloadsound, not a literal key.
			LegacyMagazine.For(range).InitialAmmo = 150;
			LegacyMagazine.For(range).ShotInterval = 0.085f;
			LegacyMagazine.For(range).Capacity = 150;
			LegacyMagazine.For(range).ReloadSeconds = 10f;
			LegacyMagazine.For(range).ReloadSound = directory + "/reloadsound";
			range.internalCooldown = 0.085f;
			range.charge *= 1f;
			// randomZ of 5 and a spread of 6.5 set the scatter. Reach is 200 with a maxAngle of
			// 360.
			range.randomZ = 5f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 200f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 6.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			// These flags turn on auto fire, keep the same target across shots and remove random
			// delay. They also set possession aiming to Direction and turn off targeting while
			// possessed.
			range.auto = true;
			range.reTargetPerShot = false;
			range.useRandomDelay = false;
			range.possessionAimingMode = Weapon.PossessionAimingMode.Direction;
			range.useTargetingWhenPossessed = false;
		}
		// Reinforcer23 tests no hand. It sends out a wide, slow drop of ten objects and borrows
		// its round from the HarpoonGun entry when one is available.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer23"))
		{
			var body = weapon.GetComponentInChildren<Rigidbody>();
			if (body)
			{
				// Gravity is turned off only on the first active Rigidbody found. The bool test
				// skips a weapon without one.
				body.useGravity = false;
			}
			weapon.transform.localScale *= 1f;
			range.maxRange = 100f;
			range.clampRange = 100f;
			// If 10 objects leave 2 s apart, the first and last are 18 s apart, well inside the
			// 100 s internal cooldown. A spread of 500 with a charge of 0.35 scatters them widely
			// and slowly. clampRange matches maxRange at 100.
			range.numberOfObjects = 10;
			range.delayPerSpawn = 2f;
			range.spread = 500f;
			range.internalCooldown = 100f;
			range.charge = 0.35f;
			// The VDic entry is cast to GameObject. The bool tests then treat three cases alike: a
			// null or destroyed entry, a missing RangeWeapon, and an empty ObjectToSpawn. In each
			// case the unit keeps the round already on range, and PortDiagnostics.Info is called
			// with the unit, a message and the entry name.
			var harpoonGun = (GameObject)ULoader.VDic["weapons"]["HarpoonGun"];
			var harpoonWeapon = harpoonGun ? harpoonGun.GetComponentInChildren<RangeWeapon>() : null;
			if (harpoonWeapon && harpoonWeapon.ObjectToSpawn)
				range.ObjectToSpawn = harpoonWeapon.ObjectToSpawn;
			else
				PortDiagnostics.Info(unit, "HarpoonGun round missing; transport drop has no projectile", "HarpoonGun");
		}
		// Transport helicopter's melee weapon is hidden by a zero scale; the int 0 is converted to
		// float. Its reach is 100, but its cooldown of positive infinity is never reached by a
		// finite elapsed time.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport helicopter"))
		{
			weapon.transform.localScale *= 0;
			melee.maxRange = 100f;
			melee.internalCooldown = float.PositiveInfinity;
		}
		// Tank rider 9's right-hand weapon stays at scale 1 but is hidden and made still. It
		// launches one rocket from 34 units up, with template 44's shoot event and a 35.5 s
		// cooldown.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 9") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			// The weapon root gets a Rigidbody only when it has none. GetComponentInChildren
			// checks the root before its children, so the following lines reach that root body
			// whether it existed or was just added.
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
			// Only the first active MeshRenderer found is disabled. Any further renderers under
			// the weapon keep drawing.
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			// positionOffset is replaced as a whole vector here. Tank rider 10 instead edited only
			// its y.
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0f, 34f, 0f);
			range.numberOfObjects = 1;
			range.delayPerSpawn = 1f;
			range.charge = 1.065f;
			range.SoundRef = "Modernization/missilelaunch";
			range.spread = 0f;
			// After a 35.5 s cooldown the launcher fires one rocket at a charge of 1.065, with no
			// spread and a reach of 100. Both recoil values are 0.
			range.internalCooldown = 35.5f;
			range.maxRange = 100f;
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
			range.ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
		}
		// The P90 right-hand weapon gets the P90 bundle model, template 44's shoot event and
		// round, and template 2's aim-help curve. It also gets adjusted hands, a spotlight, a
		// camera anchor and a 50-round magazine. MuzzleFlash and BulletCase are added on the
		// weapon root and enabled.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/P90 (2)", 1f, new Vector3(0f, -90f, 0f), new Vector3(0f, 0f, 0.2f), "/guns/P90 (2)");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			// shootHelpAngleCurve comes from template 2, not template 44. This is the only block
			// here that reads template 2.
			range.shootHelpAngleCurve = LegacyTemplates.Weapon(2).GetComponent<RangeWeapon>().shootHelpAngleCurve;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.transform.localPosition = new Vector3(0f, 0f, 0.3f);
			}
			var holdable = weapon.GetComponentInChildren<Holdable>();
			if (holdable)
			{
				// lookAtTargetWhenWithin is 145, the same value as maxRange set later in the
				// block.
				holdable.holdableData.lookAtTargetWhenWithin = 145f;
			}
			// The left hand's y is set outright while x and z are shifted. A LeftHand at (0.05,
			// 0.1, 0) becomes (0.049, -0.085, 0.085). The right hand's x is set to 0.025, and
			// adding 0 to its z leaves z unchanged.
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.y = -0.085f;
				localPosition.x -= 0.001f;
				localPosition.z += 0.085f;
				leftHand.localPosition = localPosition;
			}
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				localPosition.z += 0f;
				localPosition.x = 0.025f;
				rightHand.localPosition = localPosition;
			}
			range.SoundRef = "Modernization/p90";
			range.shootRecoil = 2.5f;
			range.torsoRecoil = 1f;
			range.randomPosition = 0f;
			// The holding data comes from the VDic weapons entry named Chukonu. It is cast to
			// GameObject and read from the first active HoldingAnimation found under that entry.
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Chukonu"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			// If one round leaves per 0.06 s, 50 rounds last 50 × 0.06 = 3 s before the 5 s
			// reload. One object leaves per shot.
			LegacyMagazine.For(range).InitialAmmo = 50;
			LegacyMagazine.For(range).ShotInterval = 0.06f;
			range.numberOfObjects = 1;
			range.internalCooldown = 0.06f;
			LegacyMagazine.For(range).Capacity = 50;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.maxRange = 145f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 3.5f;
			range.auto = true;
			range.reTargetPerShot = false;
			range.useRandomDelay = false;
			// The anchor's local pose is the weapon's local pose plus an offset, so it is first
			// placed under the weapon's parent without moving those values. SetParent then keeps
			// that world pose as it moves the anchor under the weapon.
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0.1f, weapon.gameObject.transform.localPosition.y + 0.135f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			// With the weapon at local (0, 1, 0.5), the anchor starts at (0.1, 1.135, 0.5) under
			// the weapon's parent. It then becomes the weapon's child at that same world pose. A
			// new anchor is made on each pass through this block.
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			// These three writes go to the first active Holdable's data. relativePosition y
			// becomes 2 and z becomes 5, and snapConnect is turned off.
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition.y = 2f;
			weapon.GetComponentInChildren<Holdable>().holdableData.snapConnect = false;
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition.z = 5f;
			// The Light is added to the weapon root. GetComponentInChildren checks the root first,
			// so the next lines reach this light unless the root already had an active one. The
			// result is a white spot of 20°, with range 20, no shadows and intensity 3.
			weapon.AddComponent<Light>().type = LightType.Spot;
			weapon.GetComponentInChildren<Light>().color = new Color(1f, 1f, 1f);
			weapon.GetComponentInChildren<Light>().spotAngle = 20f;
			weapon.GetComponentInChildren<Light>().range = 20f;
			weapon.GetComponentInChildren<Light>().shadows = LightShadows.None;
			weapon.GetComponentInChildren<Light>().intensity = 3f;
			// Possession aiming is set on the root's Weapon component, which may be a different
			// component from range.
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// The P90(Paratrooper) block repeats the P90 setup with some parts left out. It has no
		// aim-help curve from template 2, no lookAtTargetWhenWithin, no Holdable relativePosition
		// or snapConnect change, and no auto, reTargetPerShot or useRandomDelay flags. Those
		// values stay as the prefab has them.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/P90 (2)", 1f, new Vector3(0f, -90f, 0f), new Vector3(0f, 0f, 0.2f), "/guns/P90 (2)");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.y = -0.085f;
				localPosition.x -= 0.001f;
				localPosition.z += 0.085f;
				leftHand.localPosition = localPosition;
			}
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				localPosition.z += 0f;
				localPosition.x = 0.025f;
				rightHand.localPosition = localPosition;
			}
			range.SoundRef = "Modernization/p90";
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.transform.localPosition = new Vector3(0f, 0f, 0.3f);
			}
			range.shootRecoil = 2.5f;
			range.torsoRecoil = 1f;
			range.randomPosition = 0f;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Chukonu"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			LegacyMagazine.For(range).InitialAmmo = 50;
			LegacyMagazine.For(range).ShotInterval = 0.06f;
			range.internalCooldown = 0.06f;
			range.numberOfObjects = 1;
			LegacyMagazine.For(range).Capacity = 50;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.maxRange = 145f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 3.5f;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0.1f, weapon.gameObject.transform.localPosition.y + 0.135f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.AddComponent<Light>().type = LightType.Spot;
			weapon.GetComponentInChildren<Light>().color = new Color(1f, 1f, 1f);
			weapon.GetComponentInChildren<Light>().spotAngle = 20f;
			weapon.GetComponentInChildren<Light>().range = 20f;
			weapon.GetComponentInChildren<Light>().shadows = LightShadows.None;
			weapon.GetComponentInChildren<Light>().intensity = 3f;
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// Battlefield Medic's right hand gets the MedKit bundle at a stretched scale of (0.5, 2,
		// 1.215). It gets a heavily damped body that does not collide and a range weapon whose
		// positive-infinity cooldown is never reached.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/MedKit", 0.2f, new Vector3(-90f, -90f, 0f), new Vector3(0f, -0.05f, 0f), "/guns/MedKit");
			weapon.transform.localScale = new Vector3(0.5f, 2f, 1.215f);
			// The body is added only if missing. The lines after it read the root's body through
			// GetComponent, so they reach the same one.
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponent<Rigidbody>().detectCollisions = false;
			weapon.GetComponent<Rigidbody>().angularDrag = 25.5f;
			weapon.GetComponent<Rigidbody>().drag = 7.5f;
			weapon.GetComponent<Rigidbody>().mass = 3.5f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = float.PositiveInfinity;
			// A reach of 1.15 is written through range, while the cooldown above goes through
			// GetComponentInChildren<RangeWeapon>().
			range.maxRange = 1.15f;
		}
		// Battlefield Medic's left-hand weapon is hidden and damped. Its body is read with
		// GetComponent and nothing is added, so it relies on the weapon root already having a
		// Rigidbody. Its range weapon reaches 1.25 with a 0.5 s cooldown.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && hand == HoldingHandler.HandType.Left)
		{
			weapon.transform.localScale = new Vector3(0f, 0f, 0f);
			weapon.GetComponent<Rigidbody>().detectCollisions = false;
			weapon.GetComponent<Rigidbody>().angularDrag = 15.5f;
			weapon.GetComponent<Rigidbody>().drag = 5.5f;
			weapon.GetComponent<Rigidbody>().mass = 2.5f;
			weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new Quaternion(2f, 2f, 2f, 2f);
			weapon.GetComponent<Rigidbody>().inertiaTensor = new Vector3(3f, 3f, 3f);
			weapon.GetComponentInChildren<RangeWeapon>().maxRange = 1.25f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 0.5f;
		}
		// The Paratrooper medic's right hand repeats the plain medic's right-hand setup. It also
		// sets an inertia tensor of (10, 10, 10) and an inertiaTensorRotation built from four 10s
		// on the first active body.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/MedKit", 0.2f, new Vector3(-90f, -90f, 0f), new Vector3(0f, -0.05f, 0f), "/guns/MedKit");
			weapon.transform.localScale = new Vector3(0.5f, 2f, 1.215f);
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponent<Rigidbody>().detectCollisions = false;
			weapon.GetComponent<Rigidbody>().angularDrag = 25.5f;
			weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10f, 10f, 10f);
			weapon.GetComponentInChildren<Rigidbody>().inertiaTensorRotation = new Quaternion(10f, 10f, 10f, 10f);
			weapon.GetComponent<Rigidbody>().drag = 7.5f;
			weapon.GetComponent<Rigidbody>().mass = 3.5f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = float.PositiveInfinity;
			range.maxRange = 1.15f;
		}
		// The Paratrooper medic's left hand writes the inertia values twice. Its other values
		// match the plain medic's left hand.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && hand == HoldingHandler.HandType.Left)
		{
			weapon.transform.localScale = new Vector3(0f, 0f, 0f);
			weapon.GetComponent<Rigidbody>().detectCollisions = false;
			weapon.GetComponent<Rigidbody>().angularDrag = 15.5f;
			weapon.GetComponent<Rigidbody>().drag = 5.5f;
			weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10f, 10f, 10f);
			weapon.GetComponentInChildren<Rigidbody>().inertiaTensorRotation = new Quaternion(10f, 10f, 10f, 10f);
			weapon.GetComponent<Rigidbody>().mass = 2.5f;
			// The later pair of inertia writes is the one that holds, so the final tensor is (3,
			// 3, 3) with a rotation built from four 2s, the same as the plain medic's left hand.
			weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new Quaternion(2f, 2f, 2f, 2f);
			weapon.GetComponent<Rigidbody>().inertiaTensor = new Vector3(3f, 3f, 3f);
			weapon.GetComponentInChildren<RangeWeapon>().maxRange = 1.25f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 0.5f;
		}
		// The Lieutenant's right-hand rifle uses the Scarwith2xscope bundle, template 44's shoot
		// event and round, and the Musket holding data. It has a 30-round magazine and fires from
		// the chest out to 150.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Scarwith2xscope", 1f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0.075f, 0.25f), "/guns/Scarwith2xscope");
			// The Holdable's relativePosition is replaced with (0.3, 7, 7) before the weapon scale
			// changes. The two writes touch different objects.
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 7f, 7f);
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			// The scale is non-uniform: doubled along x, reduced to 0.75 along y and 1.5 along z.
			// Children inherit this stretch.
			weapon.transform.localScale = new Vector3(2f, 0.75f, 1.5f);
			range.SoundRef = "Modernization/fnscar";
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.4f);
			}
			range.shootRecoil = 5.5f;
			range.torsoRecoil = 2f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			// Holding data is read from the VDic Musket entry. The template 44 shoot event is
			// assigned again just after it.
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			// If one round leaves per 0.075 s, 30 rounds last 30 × 0.075 = 2.25 s before the 5 s
			// reload.
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.075f;
			range.internalCooldown = 0.075f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 150f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 1.5f;
		}
		// Reinforcer20's right-hand weapon is hidden and does not collide. It drops ten objects
		// from 34.5 units up, one per second. If they leave 1 s apart, the first and last are 9 s
		// apart, well inside the 100 s cooldown. Reach is 500.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer20") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(0f, 0f, 0f);
			weapon.GetComponent<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<RangeWeapon>().maxRange = 500f;
			range.delayPerSpawn = 1f;
			range.maxProjectilesPerFrane = 1;
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0f, 34.5f, 0f);
			range.numberOfObjects = 10;
			range.charge = 0.885f;
			range.projectileSpeedSpread = 1f;
			range.spread = 50f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 100f;
		}
		// Reinforcer21 fires four objects with a wide spread of 500 and a projectile speed spread
		// of 10. Reach is 1000 and the cooldown is 50 s. No delayPerSpawn is written, so the
		// prefab's value stays.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer21") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(0f, 0f, 0f);
			weapon.GetComponent<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<RangeWeapon>().maxRange = 1000f;
			range.numberOfObjects = 4;
			range.charge = 0.885f;
			range.projectileSpeedSpread = 10f;
			range.spread = 500f;
			weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 50f;
		}
		// The Artillery-strike caller's right hand holds a beretta-bundle pistol with template
		// 44's shoot event and round. It has a nine-round magazine, a 1 s cadence and a reach of
		// 85.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/beretta", 1f, new Vector3(0f, 90f, 0f), new Vector3(0f, -0.05f, 0.1f), "/guns/beretta");
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.15f);
			}
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			// BlockMove is added and disabled at once, and its sliceEffect is cleared.
			// GetComponentInChildren checks the root first, so it reaches the BlockMove just added
			// unless the root already had an active one.
			weapon.AddComponent<BlockMove>();
			weapon.GetComponent<BlockMove>().enabled = false;
			range.allowedToFire = true;
			range.shootRecoil = 5f;
			weapon.GetComponentInChildren<BlockMove>().sliceEffect = null;
			range.torsoRecoil = 5f;
			range.charge *= 1f;
			// If one round leaves per second, 9 rounds last 9 s before the 3 s reload. The
			// HoldingAnimation delay of 1 matches the shot interval.
			LegacyMagazine.For(range).InitialAmmo = 9;
			LegacyMagazine.For(range).ShotInterval = 1f;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.internalCooldown = 1f;
			LegacyMagazine.For(range).Capacity = 9;
			LegacyMagazine.For(range).ReloadSeconds = 3f;
			weapon.GetComponent<HoldingAnimation>().delay = 1f;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			range.maxRange = 85f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 1.5f;
		}
		// The caller's left hand gets a static radio mesh through SetStaticMesh with 0.004 as its
		// float argument. Its Weapon cooldown is positive infinity. A body is added if missing,
		// and collisions are turned off on the first active one.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && hand == HoldingHandler.HandType.Left)
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			ObviZa.SetStaticMesh(weapon, directory + "/radio", 0.004f, new Vector3(-90f, 0f, 0f), new Vector3(0.035f, 0f, 0.4f), "ObviZa Mesh Object");
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
		}
		// Artillery tests no hand. It hides the weapon, keeps a non-kinematic body that does not
		// collide, turns off position and rotation animation, and fires salvos from 25 units up
		// with Air alignment.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery"))
		{
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().angularDrag = 1f;
			weapon.GetComponentInChildren<Rigidbody>().drag = 1f;
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = false;
			// If 20 objects leave 1 s apart, the first and last are 19 s apart, inside the 25 s
			// internal cooldown. At most one leaves per frame.
			range.numberOfObjects = 20;
			range.maxProjectilesPerFrane = 1;
			range.delayPerSpawn = 1f;
			weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new Quaternion(2f, 2f, 2f, 2f);
			weapon.GetComponent<Rigidbody>().inertiaTensor = new Vector3(2f, 2f, 2f);
			// Later lines overwrite both maxAngle and SoundRef. Their final values are 360 and
			// Modernization/artileryfire, so edits to these two belong on the later lines.
			range.maxAngle = 30f;
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0f, 25f, 0f);
			weapon.GetComponent<HoldingAnimation>().animatePosition = false;
			weapon.GetComponent<HoldingAnimation>().animateRotation = false;
			range.SoundRef = null;
			weapon.transform.localScale *= 0f;
			weapon.GetComponent<Weapon>().isRange = true;
			range.maxRange = 300f;
			range.maxAngle = 360f;
			range.internalCooldown = 25f;
			range.spread = 10.5f;
			range.projectileSpeedSpread = 5f;
			range.SoundRef = "Modernization/artileryfire";
			range.torsoRecoil = 0f;
			range.shootRecoil = 0f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Air;
			range.charge = 1.15f;
		}
		// The Grenade thrower's right hand throws a private copy of an arc projectile. Reach is
		// 30, charge 1.05 and cooldown 3 s. The copy gets a grenade bundle, a forward push of 22,
		// an upward range compensation of 9 and an explosion 3 s after launch.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && hand == HoldingHandler.HandType.Right)
		{
			range.maxRange = 30f;
			range.charge = 1.05f;
			range.internalCooldown = 3f;
			// ?? tests plain reference null only. A destroyed Unity object from BoulderThrowArc is
			// not replaced by the template fallback, and the bool test below then skips the
			// whole setup.
			var explosive = BoulderThrowArc() ?? LegacyTemplates.Weapon(49).GetComponent<RangeWeapon>().ObjectToSpawn;
			if (explosive)
			{
				// A private copy of the projectile is edited, kept with the unit, so the template's
				// own weapons keep their round.
				explosive = UPool.MyPool.ClonePrivate(explosive);
				// Every pass through this block makes and registers a new clone. ProjectilePrefabs
				// on the unit's PortUnitState grows by one each time, and the left-hand blocks
				// search this same list.
				PortRuntime.Ensure<PortUnitState>(unit.gameObject).ProjectilePrefabs.Add(explosive);
				range.ObjectToSpawn = explosive;
				// Destroy is deferred to the end of the frame. The clone's MeshColliders still
				// exist while SetBundleObject runs on it just below.
				foreach (MeshCollider meshCollider in explosive.GetComponentsInChildren<MeshCollider>())
				{
					UnityEngine.Object.Destroy(meshCollider);
				}
				ObviZa.SetBundleObject(explosive, directory + "/bullets/grenade", 1.3f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "/bullets/grenade");
				// The push of 22 along z goes to AddForce when the clone has one. Only without
				// AddForce is it given to Optional<MoveTransform> as selfImpulse, so the two never
				// both receive it.
				var addForce = explosive.GetComponentInChildren<AddForce>();
				if (addForce) addForce.force = new Vector3(0, 0, 22);
				else PortRuntime.Optional<MoveTransform>(explosive, unit, m => m.selfImpulse = new Vector3(0f, 0f, 22f));
				// Optional is passed the unit as well as the clone and a setter. The Compensation
				// setter raises upwardsRangeCompensation to 9.
				PortRuntime.Optional<Compensation>(explosive, unit, c => c.upwardsRangeCompensation = 9f);
				// Each time this setter runs, it fetches a pooled Grenade object and gives it the
				// Explosion3D_1 bundle at 1.5. It then makes that object the round's
				// objectToSpawn, with a 3 s timer.
				PortRuntime.Optional<RemoveAfterSeconds>(explosive, unit, delegate(RemoveAfterSeconds r)
				{
					var explosion = UPool.MyPool.GetObject("Grenade");
					ObviZa.SetBundleObject(explosion, directory + "/particlesystems/Explosion3D_1", 1.5f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "/particlesystems/Explosion3D_1");
					r.objectToSpawn = explosion;
					r.seconds = 3f;
				});
			}
		}
		// The Grenade thrower's left hand removes its own box colliders and particle components by
		// hand instead of calling ClearWeaponArtefacts. It then becomes a beretta pistol with a
		// nine-round magazine and a reach of 45.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && hand == HoldingHandler.HandType.Left)
		{
			foreach (BoxCollider boxCollider in weapon.GetComponentsInChildren<BoxCollider>())
			{
				UnityEngine.Object.Destroy(boxCollider);
			}
			foreach (ParticleSystem particleSystem in weapon.GetComponentsInChildren<ParticleSystem>())
			{
				UnityEngine.Object.Destroy(particleSystem);
			}
			foreach (ParticleSystemRenderer particleRenderer in weapon.GetComponentsInChildren<ParticleSystemRenderer>())
			{
				UnityEngine.Object.Destroy(particleRenderer);
			}
			// The beretta bundle arguments and shoot position are the same as in the
			// Artillery-strike caller's pistol.
			ObviZa.SetBundleObject(weapon, directory + "/guns/beretta", 1f, new Vector3(0f, 90f, 0f), new Vector3(0f, -0.05f, 0.1f), "/guns/beretta");
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.15f);
			}
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.allowedToFire = true;
			range.shootRecoil = 5f;
			range.torsoRecoil = 5f;
			range.charge *= 1f;
			range.internalCooldown = 1f;
			range.maxRange = 45f;
			range.spread = 1.5f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			weapon.GetComponent<HoldingAnimation>().delay = 1f;
			// If one round leaves per second, 9 rounds last 9 s before the 3 s reload. ReloadSound
			// is built from directory.
			LegacyMagazine.For(range).InitialAmmo = 9;
			LegacyMagazine.For(range).ShotInterval = 1f;
			LegacyMagazine.For(range).Capacity = 9;
			LegacyMagazine.For(range).ReloadSeconds = 3f;
			LegacyMagazine.For(range).ReloadSound = directory + "/reloadsound";
			// The round is looked up in the unit's ProjectilePrefabs by the exact name banana3.
			// The p test skips destroyed entries. If none matches, ModernBullet is called and a
			// non-null result is added to the list. If nothing usable comes back, the range weapon
			// keeps its round.
			var rangeWeapon = weapon.GetComponentInChildren<RangeWeapon>();
			if (rangeWeapon)
			{
				var unitState = PortRuntime.Ensure<PortUnitState>(unit.gameObject);
				var bullet = unitState.ProjectilePrefabs.FirstOrDefault(p => p && p.name == "banana3");
				if (!bullet) { bullet = ModernBullet(unit); if (bullet) unitState.ProjectilePrefabs.Add(bullet); }
				if (bullet) rangeWeapon.ObjectToSpawn = bullet;
			}
		}
		// The Smoke Grenade thrower's right hand throws a private copy of template 49's round. The
		// copy bounces less and lasts 50 s. On a hit it leaves a Smoke_FX cloud and, when the pool
		// has one, a separate banana object. Reach is 60, charge 1 and cooldown 20 s.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && hand == HoldingHandler.HandType.Right)
		{
			range.maxRange = 60f;
			range.charge = 1f;
			range.internalCooldown = 20f;
			var template = LegacyTemplates.Weapon(49);
			// If template 49 is missing or destroyed, the bool test yields null and the whole
			// projectile setup is skipped. The weapon then keeps its own round.
			var explosive = template ? template.GetComponentInChildren<RangeWeapon>().ObjectToSpawn : null;
			if (explosive)
			{
				// As in the fragmentation grenade block, a private copy kept with the unit is
				// edited, not template 49's own round.
				explosive = UPool.MyPool.ClonePrivate(explosive);
				PortRuntime.Ensure<PortUnitState>(unit.gameObject).ProjectilePrefabs.Add(explosive);
				range.ObjectToSpawn = explosive;
				ObviZa.SetBundleObject(explosive, directory + "/guns/smoke grenade", 0.1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "/guns/smoke grenade");
				foreach (MeshCollider meshCollider in explosive.GetComponentsInChildren<MeshCollider>())
				{
					UnityEngine.Object.Destroy(meshCollider);
				}
				// PortRuntime.Ensure is used for these three components, so the block writes to
				// them without a presence test. Compensation gets 8 and RemoveAfterSeconds gets 50
				// s.
				PortRuntime.Ensure<Compensation>(explosive).upwardsRangeCompensation = 8f;
				PortRuntime.Ensure<RemoveAfterSeconds>(explosive).seconds = 50f;
				PortRuntime.Ensure<ProjectileRotate>(explosive);
				// Each bounce value is halved: a maxBounce of 4 becomes 2 and a minVel of 1
				// becomes 0.5. Halving again on a later pass would affect only a new clone, since
				// each pass makes its own.
				PortRuntime.Optional<ProjectileBounce>(explosive, unit, delegate(ProjectileBounce b)
				{
					b.maxBounce *= 0.5f;
					b.minBounce *= 0.5f;
					b.minVel *= 0.5f;
				});
				// If the pool has no confus object, no hit spawns are set and the clone keeps
				// whatever ProjectileHit spawns it had.
				var smoke = UPool.MyPool.GetObject("confus");
				if (smoke)
				{
					ObviZa.SetBundleObject(smoke, directory + "/particlesystems/Smoke_FX", 0.8f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "/particlesystems/Smoke_FX");
					var smokeEmitter = UPool.MyPool.GetObject("banana");
					var projectileHit = explosive.GetComponentInChildren<ProjectileHit>();
					if (projectileHit)
					{
						// The new array replaces the round's previous hit spawns. It holds the
						// smoke cloud alone, or the cloud and the emitter when banana was found:
						// length 1 or 2. The emitter entry sets childOfThis to false, and the
						// cloud entry leaves it at its default.
						var hitSpawns = new List<ObjectToSpawn>();
						hitSpawns.Add(new ObjectToSpawn { objectToSpawn = smoke });
						if (smokeEmitter)
							hitSpawns.Add(new ObjectToSpawn { objectToSpawn = smokeEmitter, childOfThis = false });
						projectileHit.objectsToSpawn = hitSpawns.ToArray();
					}
				}
			}
		}
		// The Smoke Grenade thrower's left hand is the same beretta pistol as the Grenade
		// thrower's. This one is prepared with ClearWeaponArtefacts, and its reach is 85 instead
		// of 45. It uses the same banana3 lookup on the unit's list.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Smoke Grenade thrower") && hand == HoldingHandler.HandType.Left)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/beretta", 1f, new Vector3(0f, 90f, 0f), new Vector3(0f, -0.05f, 0.1f), "/guns/beretta");
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.15f);
			}
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.allowedToFire = true;
			range.shootRecoil = 5f;
			range.torsoRecoil = 5f;
			range.charge *= 1f;
			LegacyMagazine.For(range).InitialAmmo = 9;
			LegacyMagazine.For(range).ShotInterval = 1f;
			LegacyMagazine.For(range).Capacity = 9;
			LegacyMagazine.For(range).ReloadSeconds = 3f;
			LegacyMagazine.For(range).ReloadSound = directory + "/reloadsound";
			range.internalCooldown = 1f;
			weapon.GetComponent<HoldingAnimation>().delay = 1f;
			var rangeWeapon = weapon.GetComponentInChildren<RangeWeapon>();
			if (rangeWeapon)
			{
				var unitState = PortRuntime.Ensure<PortUnitState>(unit.gameObject);
				var bullet = unitState.ProjectilePrefabs.FirstOrDefault(p => p && p.name == "banana3");
				if (!bullet) { bullet = ModernBullet(unit); if (bullet) unitState.ProjectilePrefabs.Add(bullet); }
				if (bullet) rangeWeapon.ObjectToSpawn = bullet;
			}
			range.maxRange = 85f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 1.5f;
		}
		// The RPG's right hand fires pooled rockets every 4.5 s out to 80. It turns off the first
		// active ShowProjectile, if any.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && hand == HoldingHandler.HandType.Right)
		{
			range.internalCooldown = 4.5f;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
			var showProjectile = weapon.GetComponentInChildren<ShowProjectile>();
			if (showProjectile)
			{
				showProjectile.enabled = false;
			}
			range.maxRange = 80f;
		}
		// Tank rider 8 shares Tank rider 9's hidden, frozen, kinematic setup. It fires two rockets
		// 0.75 s apart from 33.5 units up, with a 15.5 s cooldown and a short reach of 40.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 8") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
			range.SoundRef = "Modernization/missilelaunch";
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0f, 33.5f, 0f);
			// If the two rockets leave 0.75 s apart, the pair spans 0.75 s of the 15.5 s cooldown.
			range.numberOfObjects = 2;
			range.delayPerSpawn = 0.75f;
			range.charge = 1.09f;
			range.spread = 10.5f;
			range.internalCooldown = 15.5f;
			range.maxRange = 40f;
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
		}
		// Tank rider 4 fires four rockets from a shoot position lowered by 2.25 and pushed 1.5
		// forward along the character. It reloads every 10.5 s.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 4") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			// The shoot position is moved only when one exists. characterForwardOffset is written
			// either way.
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, -2.25f, 0f);
			}
			range.characterForwardOffset = 1.5f;
			range.numberOfObjects = 4;
			range.delayPerSpawn = 1f;
			range.charge = 1.095f;
			range.SoundRef = "Modernization/missilelaunch";
			range.spread = 4.5f;
			range.internalCooldown = 10.5f;
			range.maxRange = 100f;
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
			range.ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
		}
		// Tank rider 7 matches Tank rider 4's volley but fires from 33.5 units up, with a wider
		// spread of 15.5 and a 25.5 s cooldown.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 7") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0f, 33.5f, 0f);
			range.numberOfObjects = 4;
			range.delayPerSpawn = 1f;
			range.charge = 1.095f;
			range.SoundRef = "Modernization/missilelaunch";
			range.spread = 15.5f;
			range.internalCooldown = 25.5f;
			range.maxRange = 100f;
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
			range.ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
		}
		// Tank rider 6 writes no ObjectToSpawn, so its prefab's round stays. It fires a
		// tight-range, slow, heavily scattered burst: charge 0.1, spread 100, reach 10.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 6") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0f, 33.5f, 0f);
			// If 20 objects leave 0.05 s apart, the first and last are 0.95 s apart, inside the 50
			// s cooldown.
			range.numberOfObjects = 20;
			range.delayPerSpawn = 0.05f;
			range.charge = 0.1f;
			range.spread = 100f;
			range.internalCooldown = 50f;
			range.maxRange = 10f;
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
		}
		// Tank rider 5 repeats every Tank rider 4 setting, so the two units stay the same unless
		// both blocks are edited.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 5") && hand == HoldingHandler.HandType.Right)
		{
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			if (!weapon.GetComponent<Rigidbody>())
				weapon.AddComponent<Rigidbody>();
			weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
			weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
			weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, -2.25f, 0f);
			}
			range.characterForwardOffset = 1.5f;
			range.numberOfObjects = 4;
			range.delayPerSpawn = 1f;
			range.charge = 1.095f;
			range.SoundRef = "Modernization/missilelaunch";
			range.spread = 4.5f;
			range.internalCooldown = 10.5f;
			range.maxRange = 100f;
			range.shootRecoil = 0f;
			range.torsoRecoil = 0f;
			range.ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
		}
		// The Grenade Launcher's right hand gets the grenadelauncher bundle, high recoil of 15.5
		// and 3.5, Chukonu holding data and a six-round magazine. It fires from the chest out to
		// 94 with Ground alignment.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/grenadelauncher", 1.4f, new Vector3(-90f, 90f, 0f), new Vector3(0f, -0.3f, 0.335f), "/guns/grenadelauncher");
			// relativePosition is set on the root's Holdable through GetComponent, which does not
			// search children.
			weapon.GetComponent<Holdable>().holdableData.relativePosition = new Vector3(0.35f, 5f, 5f);
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/grenadelauncher";
			range.shootRecoil = 15.5f;
			range.torsoRecoil = 3.5f;
			// Grenades come from template 49's projectile, so the template's own round is what
			// this fires.
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(49).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Chukonu"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			// If one round leaves per second, 6 rounds last 6 s before the 5 s reload. Charge is
			// raised to 1.2.
			LegacyMagazine.For(range).InitialAmmo = 6;
			LegacyMagazine.For(range).ShotInterval = 1f;
			range.internalCooldown = 1f;
			range.maxProjectilesPerFrane = 1;
			range.numberOfObjects = 1;
			LegacyMagazine.For(range).Capacity = 6;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge = 1.2f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 94f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 3.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
		}
		// Dual Uzi's right hand gets a 0.7 by 0.55 by 0.7 Uzi bundle, template 44's round and
		// shoot event, and a 30-round magazine.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Uzi", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0.2f), "/guns/Uzi");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(0.7f, 0.55f, 0.7f);
			range.SoundRef = "Modernization/uzi";
			range.shootRecoil = 2.5f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			range.torsoRecoil = 1f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0.1f, 0.25f);
			}
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			// If one round leaves per 0.065 s, 30 rounds last 30 × 0.065 = 1.95 s before the 3.5 s
			// reload.
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.065f;
			range.internalCooldown = 0.065f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 3.5f;
			range.charge *= 1f;
			range.maxRange = 95f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 3.5f;
		}
		// The left Uzi matches the right except for the bundle offset z of 0.4 instead of 0.2.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && hand == HoldingHandler.HandType.Left)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Uzi", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0.4f), "/guns/Uzi");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(0.7f, 0.55f, 0.7f);
			range.SoundRef = "Modernization/uzi";
			range.shootRecoil = 2.5f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			range.torsoRecoil = 1f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0.1f, 0.25f);
			}
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.065f;
			range.internalCooldown = 0.065f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 3.5f;
			range.charge *= 1f;
			range.maxRange = 95f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 3.5f;
		}
		// The Blitz shield's left hand gets the ballistic shield bundle, whose last argument is
		// /guns/bulletproofshield, not the path's own subpath. It gets a weaker curve force, a
		// higher left hand, SurfaceReflectCustom12 components and a Metal material type.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && hand == HoldingHandler.HandType.Left)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/newweaps/ballistic shield", 1.25f, new Vector3(0f, 0f, 0f), new Vector3(-0.15f, -0.1f, 0.2f), "/guns/bulletproofshield");
			// curveForce is multiplied, so a value of 10 becomes 8.5, and each further pass
			// shrinks it again.
			melee.curveForce *= 0.85f;
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.y += 0.15f;
				leftHand.localPosition = localPosition;
			}
			// Each SurfaceReflectCustom12 gets its own pooled Small Calliber Bullet hit object
			// from a separate GetObject call.
			weapon.AddComponent<SurfaceReflectCustom12>().sliceEffect = UModLoader.UPool.MyPool.GetObject("Small Calliber Bullet hit");
			// Transform.Find with a plain name looks only at direct children of the weapon. A
			// deeper Cube.001 is not found and its step is skipped.
			var cube = weapon.transform.Find("Cube.001");
			if (cube)
			{
				cube.gameObject.AddComponent<SurfaceReflectCustom12>().sliceEffect = UModLoader.UPool.MyPool.GetObject("Small Calliber Bullet hit");
			}
			weapon.GetComponent<Holdable>().holdableData.relativePosition = new Vector3(-1f, 2.5f, 1f);
			weapon.GetComponent<Weapon>().weaponMaterialType = Weapon.WeaponMaterialType.Metal;
		}
		// Riot Police's right hand gets the policebaton bundle without ClearWeaponArtefacts, scale
		// 1 and a curve force at 60%. BlockMove and Parry are added disabled, and
		// MeleeWeaponDissarm is added enabled.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && hand == HoldingHandler.HandType.Right)
		{
			ObviZa.SetBundleObject(weapon, directory + "/guns/policebaton", 0.065f, new Vector3(90f, -94f, 0f), new Vector3(0f, 0.275f, 0.1f), "/guns/policebaton");
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			melee.curveForce *= 0.6f;
			weapon.AddComponent<BlockMove>();
			weapon.GetComponent<BlockMove>().enabled = false;
			weapon.AddComponent<Parry>();
			weapon.GetComponentInChildren<Parry>().enabled = false;
			weapon.AddComponent<MeleeWeaponDissarm>();
			weapon.GetComponentInChildren<MeleeWeaponDissarm>().enabled = true;
			// Vector3.right * 0.3 is (0.3, 0, 0), so y and z of relativePosition become 0.
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = Vector3.right * 0.3f;
		}
		// Riot Police's left hand gets the RiotShield_Mesh bundle with /guns/riotshield as its
		// last argument. Its curve force drops to a quarter; 10 becomes 2.5.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && hand == HoldingHandler.HandType.Left)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/newweaps/RiotShield_Mesh", 1.5f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.75f, 0.2f), "/guns/riotshield");
			melee.curveForce *= 0.25f;
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(-0.8f, 3.5f, 0f);
			weapon.GetComponent<Weapon>().weaponMaterialType = Weapon.WeaponMaterialType.Metal;
		}
		// FN-Scar's right hand gets the Scar-L bundle, template 44's shoot event and round, and
		// Musket holding data. It has a 30-round magazine with a 0.075 s cadence, a chest spawn, a
		// camera anchor and Direction possession aiming.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Scar-L", 1f, new Vector3(-90f, 0f, 90f), new Vector3(0f, 0f, 0.4f), "/guns/Scar-L");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/fnscar";
			range.shootRecoil = 5.5f;
			range.torsoRecoil = 2f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.5f);
			}
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			// If one round leaves per 0.075 s, 30 rounds last 2.25 s before the 5 s reload.
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.075f;
			range.internalCooldown = 0.075f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 150f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 1.5f;
			// Same camera anchor rule as the P90: these are values local to the weapon's parent
			// until SetParent keeps that world pose.
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x, weapon.gameObject.transform.localPosition.y + 0.21f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			// The full-size FN-Scar holds at (0.25, 7, 6). The Paratrooper version below keeps
			// only the x of 0.25.
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.25f, 7f, 6f);
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// FN-Scar(Paratrooper) repeats the FN-Scar setup. The only difference is the Holdable
		// relativePosition of (0.25, 0, 0).
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Scar-L", 1f, new Vector3(-90f, 0f, 90f), new Vector3(0f, 0f, 0.4f), "/guns/Scar-L");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/fnscar";
			range.shootRecoil = 5.5f;
			range.torsoRecoil = 2f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.5f);
			}
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.075f;
			range.internalCooldown = 0.075f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 150f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 1.5f;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x, weapon.gameObject.transform.localPosition.y + 0.21f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.25f, 0f, 0f);
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// M249's right hand gets the m249 bundle, heavy shoot recoil with no torso recoil, Musket
		// holding data, a 150-round magazine, Ground alignment and a camera anchor offset by (0.1,
		// 0.15, 0).
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/m249", 1f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0f, -0.19f), "/guns/m249");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/m249";
			range.shootRecoil = 12.5f;
			range.torsoRecoil = 0f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(-0.07f, 0f, 0.5f);
			}
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			// If one round leaves per 0.085 s, 150 rounds last 12.75 s before the 10 s reload.
			LegacyMagazine.For(range).InitialAmmo = 150;
			LegacyMagazine.For(range).ShotInterval = 0.085f;
			range.internalCooldown = 0.085f;
			LegacyMagazine.For(range).Capacity = 150;
			LegacyMagazine.For(range).ReloadSeconds = 10f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 200f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 6.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0.1f, weapon.gameObject.transform.localPosition.y + 0.15f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.35f, 0f, 0f);
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// M249(Paratrooper) repeats the M249 setup value for value, so the two stay the same only
		// if both blocks are edited together.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/m249", 1f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0f, -0.19f), "/guns/m249");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/m249";
			range.shootRecoil = 12.5f;
			range.torsoRecoil = 0f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(-0.07f, 0f, 0.5f);
			}
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			LegacyMagazine.For(range).InitialAmmo = 150;
			LegacyMagazine.For(range).ShotInterval = 0.085f;
			range.internalCooldown = 0.085f;
			LegacyMagazine.For(range).Capacity = 150;
			LegacyMagazine.For(range).ReloadSeconds = 10f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 200f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 6.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0.1f, weapon.gameObject.transform.localPosition.y + 0.15f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.35f, 0f, 0f);
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// AR-15's right hand gets the Ar15 bundle, template 44's round, Musket holding data, a
		// 30-round magazine, a camera anchor 0.22 above the weapon and a white spotlight.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Ar15", 1f, new Vector3(-90f, 0f, 180f), new Vector3(0f, -0.05f, 0.375f), "/guns/Ar15");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/ar15";
			range.shootRecoil = 2f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.4f);
			}
			range.torsoRecoil = 2f;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			// If one round leaves per 0.08 s, 30 rounds last 2.4 s before the 5 s reload.
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.08f;
			range.internalCooldown = 0.08f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 150f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 2.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.22f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 3f, 8f);
			weapon.AddComponent<Light>().type = LightType.Spot;
			weapon.GetComponentInChildren<Light>().color = new Color(1f, 1f, 1f);
			weapon.GetComponentInChildren<Light>().spotAngle = 20f;
			weapon.GetComponentInChildren<Light>().range = 20f;
			weapon.GetComponentInChildren<Light>().shadows = LightShadows.None;
			weapon.GetComponentInChildren<Light>().intensity = 3f;
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// AR-15(Paratrooper) repeats the AR-15 setup with some changes. It lowers positionOffset.y
		// to -0.2 and adds the auto, reTargetPerShot, useRandomDelay and possessed-targeting
		// flags. Its Holdable relativePosition is (0.3, 0, 0).
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Ar15", 1f, new Vector3(-90f, 0f, 180f), new Vector3(0f, -0.05f, 0.375f), "/guns/Ar15");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/ar15";
			range.shootRecoil = 2f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.transform.localPosition = new Vector3(0f, 0f, 0.4f);
			}
			weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -0.2f;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.08f;
			range.internalCooldown = 0.08f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 150f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 2.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			range.auto = true;
			range.reTargetPerShot = false;
			range.useRandomDelay = false;
			range.useTargetingWhenPossessed = false;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.22f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 0f, 0f);
			weapon.AddComponent<Light>().type = LightType.Spot;
			weapon.GetComponentInChildren<Light>().color = new Color(1f, 1f, 1f);
			weapon.GetComponentInChildren<Light>().spotAngle = 20f;
			weapon.GetComponentInChildren<Light>().range = 20f;
			weapon.GetComponentInChildren<Light>().shadows = LightShadows.None;
			weapon.GetComponentInChildren<Light>().intensity = 3f;
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// AK-47's right hand gets the Ak-47 bundle turned 180° and strong shoot recoil of 10.5. It
		// has Musket holding data, a 30-round magazine at 0.1 s, reach 135 and a camera anchor
		// offset by (0, 0.1485, 0.001).
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Ak-47", 1f, new Vector3(0f, 180f, 0f), new Vector3(0f, 0f, 0.175f), "/guns/Ak-47");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.SoundRef = "Modernization/ak47";
			range.shootRecoil = 10.5f;
			range.torsoRecoil = 0f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, -0.05f, 0.35f);
			}
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			// If one round leaves per 0.1 s, 30 rounds last 3 s before the 3.5 s reload.
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.1f;
			range.internalCooldown = 0.1f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 3.5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 135f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 2.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.1485f, weapon.gameObject.transform.localPosition.z + 0.001f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 5f, 8f);
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// AK-47(Paratrooper) repeats the AK-47 setup except for a Holdable relativePosition of
		// (0.3, 0, 0).
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Ak-47", 1f, new Vector3(0f, 180f, 0f), new Vector3(0f, 0f, 0.175f), "/guns/Ak-47");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.SoundRef = "Modernization/ak47";
			range.shootRecoil = 10.5f;
			range.torsoRecoil = 0f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, -0.05f, 0.35f);
			}
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.1f;
			range.internalCooldown = 0.1f;
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 3.5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 135f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 2.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.1485f, weapon.gameObject.transform.localPosition.z + 0.001f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 0f, 0f);
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// The Deagle's right hand gets the Deagle bundle, muzzle flash, case and smoke components,
		// and a body that does not collide. It takes template 44's HoldingAnimation data, shoot
		// event and round, and has a six-round magazine.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Deagle", 1f, new Vector3(0f, -90f, 0f), new Vector3(0f, -0.085f, 0.28f), "/guns/Deagle");
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0f, 3.5f, 8f);
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			weapon.AddComponent<Smoke>().enabled = true;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(-0.2f, 0f, -0.2f);
			}
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.allowedToFire = true;
			weapon.GetComponent<Rigidbody>().detectCollisions = false;
			// If one round leaves per second, 6 rounds last 6 s before the 3 s reload. The
			// HoldingAnimation delay is set to 1 to match.
			LegacyMagazine.For(range).InitialAmmo = 6;
			LegacyMagazine.For(range).ShotInterval = 1f;
			range.internalCooldown = 1f;
			LegacyMagazine.For(range).Capacity = 6;
			LegacyMagazine.For(range).ReloadSeconds = 3f;
			range.shootRecoil = 9.5f;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.torsoRecoil = 9.5f;
			range.charge *= 1f;
			range.maxProjectilesPerFrane = 1;
			weapon.GetComponent<HoldingAnimation>().delay = 1f;
			// Holding data is taken from template 44's root HoldingAnimation, not from the VDic
			// Musket entry that other rifles use.
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = LegacyTemplates.Weapon(44).GetComponent<HoldingAnimation>().animationHoldingData;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			range.maxRange = 100f;
			range.spread = 1f;
		}
		// The Flamethrower's right hand gets the Flamethrower bundle, pooled rockets fired
		// automatically from the chest, and holding data chosen through a chain of fallbacks. Its
		// melee cooldown is positive infinity and a Flamethrow component is added. Unlike most
		// blocks, it tests range before writing to it.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Flamethrower", 1.25f, new Vector3(0f, -200f, 0f), new Vector3(-0.1f, 0.25f, 1.05f), "/guns/Flamethrower");
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.x += 0f;
				localPosition.y -= 0f;
				localPosition.z += 0f;
				leftHand.localPosition = localPosition;
			}
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				localPosition.y += 0.215f;
				localPosition.x += 0.1f;
				localPosition.z += 0.5f;
				rightHand.localPosition = localPosition;
			}
			ShootPosition shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0.15f, 0.5f);
			}
			// Each if (range) skips its writes when no RangeWeapon was passed or it was destroyed.
			// The weapon model and hand changes above still apply.
			if (range)
			{
				range.ObjectToSpawn = UModLoader.UPool.MyPool.GetObject("rocket");
			}
			if (range)
			{
				range.auto = true;
				range.charge = 1f;
				range.torsoRecoil = 0f;
				range.shootRecoil = 0f;
				// The shot has no recoil, a charge of 1, auto fire and a spawnDelay of 0.1.
				range.spawnDelay = 0.1f;
			}
			if (range)
			{
				// directory is "Modernization", so the sound key lies in the category the
				// plug-in registers, like the other keys.
				range.SoundRef = directory + "/flamethrower";
			}
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
			// HoldingAnimation is read from the root or added there. All later animation writes go
			// to this one component.
			HoldingAnimation holdingAnimation = weapon.GetComponent<HoldingAnimation>() ?? weapon.AddComponent<HoldingAnimation>();
			HoldableDataInstance holdableDataInstance = null;
			GameObject animationSource = null;
			// The Musket entry is looked up only after its container and key are checked. The as
			// cast gives null instead of throwing when the entry is not a GameObject.
			if (ULoader.VDic.ContainsKey("weapons") && ULoader.VDic["weapons"] != null && ULoader.VDic["weapons"].ContainsKey("Musket"))
			{
				animationSource = ULoader.VDic["weapons"]["Musket"] as GameObject;
			}
			if (!animationSource)
			{
				// Any exception from the template 44 lookup leaves animationSource null, so the
				// chain goes on to the weapon's own Holdable.
				try { animationSource = LegacyTemplates.Weapon(44); } catch (Exception) { animationSource = null; }
			}
			// The source's HoldingAnimation data is used first, then the source's Holdable data.
			// The weapon's own Holdable data is next. If all of these are null, the existing
			// animationHoldingData is kept.
			if (animationSource)
			{
				HoldingAnimation sourceAnim = animationSource.GetComponent<HoldingAnimation>();
				if (sourceAnim)
				{
					holdableDataInstance = sourceAnim.animationHoldingData;
				}
				if (holdableDataInstance == null)
				{
					Holdable holdable = animationSource.GetComponent<Holdable>();
					if (holdable)
					{
						holdableDataInstance = holdable.holdableData;
					}
				}
			}
			if (holdableDataInstance == null)
			{
				Holdable weaponHoldable = weapon.GetComponent<Holdable>();
				if (weaponHoldable)
				{
					holdableDataInstance = weaponHoldable.holdableData;
				}
			}
			if (holdableDataInstance != null)
			{
				holdingAnimation.animationHoldingData = holdableDataInstance;
			}
			// Position and rotation animation are turned back on, with a 0.5 s delay and the
			// ForceTargetFront trigger.
			holdingAnimation.animatePosition = true;
			holdingAnimation.animateRotation = true;
			holdingAnimation.delay = 0.5f;
			holdingAnimation.trigger = HoldingAnimation.Trigger.ForceTargetFront;
			if (range)
			{
				range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
				range.numberOfObjects = 1;
			}
			if (range)
			{
				// If one round leaves per 0.1 s, 150 rounds last 15 s before the 10 s reload.
				// isRange is set to true and reach to 60.
				LegacyMagazine.For(range).InitialAmmo = 150;
				LegacyMagazine.For(range).ShotInterval = 0.1f;
				LegacyMagazine.For(range).Capacity = 150;
				LegacyMagazine.For(range).ReloadSeconds = 10f;
				range.internalCooldown = 0.1f;
				range.isRange = true;
				range.maxRange = 60f;
			}
			// A MeleeWeapon on the root is given a positive-infinity cooldown, which a finite
			// elapsed time never reaches.
			MeleeWeapon meleeWeapon = weapon.GetComponent<MeleeWeapon>();
			if (meleeWeapon)
			{
				meleeWeapon.internalCooldown = float.PositiveInfinity;
			}
			weapon.AddComponent<Flamethrow>().enabled = true;
		}
		// Remington's right hand gets the Shotgun1 (2) bundle, shifted hands, a fixed
		// relativePosition and high angular drag. It gets muzzle, case, smoke, flame and particle
		// components, and six pellets per shot with a spread of 6.5.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Shotgun1 (2)", 1f, new Vector3(0f, 90f, 0f), new Vector3(0f, -0.1f, 0.2f), "/guns/Shotgun1 (2)");
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.z += 0.12f;
				leftHand.localPosition = localPosition;
			}
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				localPosition.z -= 0.15f;
				rightHand.localPosition = localPosition;
			}
			weapon.GetComponent<Holdable>().holdableData.relativePosition = new Vector3(0.05f, 0f, 3f);
			weapon.GetComponentInChildren<Rigidbody>().angularDrag = 30f;
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			// BulletCase2 is used here in place of the BulletCase the rifles add.
			weapon.AddComponent<BulletCase2>().enabled = true;
			weapon.AddComponent<Smoke>().enabled = true;
			weapon.AddComponent<Flame>().enabled = true;
			weapon.AddComponent<Particles>().enabled = true;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.45f);
			}
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.SoundRef = "Modernization/shotgun";
			range.shootRecoil = 2.5f;
			range.torsoRecoil = 2.5f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Chukonu"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			// The HoldingAnimation delay is written twice. The final value, 1.5, matches the shot
			// interval.
			weapon.GetComponent<HoldingAnimation>().delay = 1.5f;
			// If one shot leaves per 1.5 s, 7 shells last 10.5 s before the 6 s reload. Each shot
			// spawns 6 objects.
			LegacyMagazine.For(range).InitialAmmo = 7;
			LegacyMagazine.For(range).ShotInterval = 1.5f;
			range.numberOfObjects = 6;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.internalCooldown = 1.5f;
			LegacyMagazine.For(range).Capacity = 7;
			LegacyMagazine.For(range).ReloadSeconds = 6f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 61f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 6.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.05f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			// Remington uses LookTowardsTarget possession aiming, where the rifles use Direction.
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.LookTowardsTarget;
		}
		// Remington(Paratrooper) repeats the Remington setup, but its final HoldingAnimation delay
		// is 1, not 1.5.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Shotgun1 (2)", 1f, new Vector3(0f, 90f, 0f), new Vector3(0f, -0.1f, 0.2f), "/guns/Shotgun1 (2)");
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.z += 0.12f;
				leftHand.localPosition = localPosition;
			}
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				localPosition.z -= 0.15f;
				rightHand.localPosition = localPosition;
			}
			weapon.GetComponent<Holdable>().holdableData.relativePosition = new Vector3(0.05f, 0f, 3f);
			weapon.GetComponentInChildren<Rigidbody>().angularDrag = 30f;
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase2>().enabled = true;
			weapon.AddComponent<Smoke>().enabled = true;
			weapon.AddComponent<Flame>().enabled = true;
			weapon.AddComponent<Particles>().enabled = true;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.45f);
			}
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			range.SoundRef = "Modernization/shotgun";
			range.shootRecoil = 2.5f;
			range.torsoRecoil = 2.5f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Chukonu"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			weapon.GetComponent<HoldingAnimation>().delay = 1f;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			LegacyMagazine.For(range).InitialAmmo = 7;
			LegacyMagazine.For(range).ShotInterval = 1.5f;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.numberOfObjects = 6;
			range.internalCooldown = 1.5f;
			LegacyMagazine.For(range).Capacity = 7;
			LegacyMagazine.For(range).ReloadSeconds = 6f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 61f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 6.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.05f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.LookTowardsTarget;
		}
		// The Cheytac Intervention's right hand gets the Sniper1 bundle and a camera anchor, set
		// up before the rest of the block. It has heavy recoil, template 44's round, five rounds
		// at 2.85 s and a reach of 650 with a spread of 0.05.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Sniper1", 1f, new Vector3(-90f, 0f, 0f), new Vector3(0f, -0.05f, 0.38f), "/guns/Sniper1");
			// The anchor is built from the weapon's pose right after the bundle call. Later
			// changes to the weapon in this block move it along as its child.
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x, weapon.gameObject.transform.localPosition.y + 0.125f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.15f, 0f, 10f);
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			weapon.AddComponent<Smoke>().enabled = true;
			weapon.AddComponent<Flame>().enabled = true;
			range.SoundRef = "Modernization/50cal";
			range.shootRecoil = 14.5f;
			range.torsoRecoil = 7.5f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.transform.localPosition = new Vector3(0f, 0f, 0.65f);
			}
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			// These edits change the weapon's own holding data: relativePosition.y becomes -3 and
			// rotation animation is turned off. The delay of 2.85 matches the shot interval.
			weapon.GetComponentInChildren<HoldingAnimation>().animateRotation = false;
			weapon.GetComponentInChildren<HoldingAnimation>().animationHoldingData.relativePosition.y = -3f;
			weapon.GetComponentInChildren<HoldingAnimation>().delay = 2.85f;
			// If one round leaves per 2.85 s, 5 rounds last 14.25 s before the 6 s reload.
			LegacyMagazine.For(range).InitialAmmo = 5;
			LegacyMagazine.For(range).ShotInterval = 2.85f;
			range.numberOfObjects = 1;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.internalCooldown = 2.85f;
			LegacyMagazine.For(range).Capacity = 5;
			LegacyMagazine.For(range).ReloadSeconds = 6f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 650f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 0.05f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
		}
		// The AWP's right hand gets the Sniper2 bundle, the same recoil and reach as the Cheytac,
		// and a faster 1.65 s cadence. Its camera anchor is 0.1 above the weapon.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AWP") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/Sniper2", 1f, new Vector3(-90f, 180f, 0f), new Vector3(0f, 0f, 0.425f), "/guns/Sniper2");
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.25f, 0f, 10f);
			range.SoundRef = "Modernization/50cal";
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			weapon.AddComponent<Smoke>().enabled = true;
			weapon.AddComponent<Flame>().enabled = true;
			range.shootRecoil = 14.5f;
			range.torsoRecoil = 7.5f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.45f);
			}
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<HoldingAnimation>().animateRotation = false;
			weapon.GetComponentInChildren<HoldingAnimation>().animationHoldingData.relativePosition.y = -3f;
			weapon.GetComponentInChildren<HoldingAnimation>().delay = 1.65f;
			// If one round leaves per 1.65 s, 5 rounds last 8.25 s before the 5 s reload.
			LegacyMagazine.For(range).InitialAmmo = 5;
			LegacyMagazine.For(range).ShotInterval = 1.65f;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.numberOfObjects = 1;
			range.internalCooldown = 1.65f;
			LegacyMagazine.For(range).Capacity = 5;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 650f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 0.05f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x, weapon.gameObject.transform.localPosition.y + 0.1f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// SS2 AR's right hand gets the SS2_AssaultRifle bundle, recoil of 8 and 3, Musket holding
		// data, a 30-round magazine at 0.075 s, a camera anchor and a white spotlight.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/SS2_AssaultRifle", 1f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0.075f, 0.35f), "/guns/SS2_AssaultRifle");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/ss2ar";
			range.shootRecoil = 8f;
			range.torsoRecoil = 3f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.45f);
			}
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.075f;
			range.numberOfObjects = 1;
			range.internalCooldown = 0.075f;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 150f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 2.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.22f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 6f, 7f);
			weapon.AddComponent<Light>().type = LightType.Spot;
			weapon.GetComponentInChildren<Light>().color = new Color(1f, 1f, 1f);
			weapon.GetComponentInChildren<Light>().spotAngle = 20f;
			weapon.GetComponentInChildren<Light>().range = 20f;
			weapon.GetComponentInChildren<Light>().shadows = LightShadows.None;
			weapon.GetComponentInChildren<Light>().intensity = 3f;
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// SS2 AR(Paratrooper) repeats the SS2 AR setup except for a Holdable relativePosition of
		// (0.3, 0, 0).
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/SS2_AssaultRifle", 1f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0.075f, 0.35f), "/guns/SS2_AssaultRifle");
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/ss2ar";
			range.shootRecoil = 8f;
			range.torsoRecoil = 3f;
			weapon.GetComponent<HoldingAnimation>().delay = 0f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.45f);
			}
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Musket"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			LegacyMagazine.For(range).InitialAmmo = 30;
			LegacyMagazine.For(range).ShotInterval = 0.075f;
			range.numberOfObjects = 1;
			range.internalCooldown = 0.075f;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			LegacyMagazine.For(range).Capacity = 30;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxProjectilesPerFrane = 1;
			range.maxRange = 150f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 2.5f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + 0f, weapon.gameObject.transform.localPosition.y + 0.22f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 0f, 0f);
			weapon.AddComponent<Light>().type = LightType.Spot;
			weapon.GetComponentInChildren<Light>().color = new Color(1f, 1f, 1f);
			weapon.GetComponentInChildren<Light>().spotAngle = 20f;
			weapon.GetComponentInChildren<Light>().range = 20f;
			weapon.GetComponentInChildren<Light>().shadows = LightShadows.None;
			weapon.GetComponentInChildren<Light>().intensity = 3f;
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// VSS MK1's right hand gets the VSSMK1 bundle, a fixed right-hand x, Chukonu holding data
		// with rotation animation off, and a 12-round magazine at 1.1 s. Reach is 350 with a
		// spread of 0.75.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/VSSMK1", 1f, new Vector3(0f, 180f, 0f), new Vector3(0f, -0.15f, 0.1f), "/guns/VSSMK1");
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				// Only x is set outright, to 0.1. The right hand's y and z keep their values.
				localPosition.x = 0.1f;
				rightHand.localPosition = localPosition;
			}
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			weapon.AddComponent<Smoke>().enabled = true;
			weapon.AddComponent<Flame>().enabled = true;
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 8f, 9f);
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/Sniper";
			range.shootRecoil = 5.5f;
			range.torsoRecoil = 3.5f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.4f);
			}
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Chukonu"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			weapon.GetComponentInChildren<HoldingAnimation>().animateRotation = false;
			// If one round leaves per 1.1 s, 12 rounds last 13.2 s before the 5 s reload.
			LegacyMagazine.For(range).InitialAmmo = 12;
			LegacyMagazine.For(range).ShotInterval = 1.1f;
			range.numberOfObjects = 1;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.internalCooldown = 1.1f;
			LegacyMagazine.For(range).Capacity = 12;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 350f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 0.75f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + -0.02f, weapon.gameObject.transform.localPosition.y + 0.09f, weapon.gameObject.transform.localPosition.z + -0.0175f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// VSS MK1(Paratrooper) repeats the VSS MK1 setup except for a Holdable relativePosition of
		// (0.3, 0, 0) and a different camera anchor offset.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)") && hand == HoldingHandler.HandType.Right)
		{
			ClearWeaponArtefacts(weapon);
			ObviZa.SetBundleObject(weapon, directory + "/guns/VSSMK1", 1f, new Vector3(0f, 180f, 0f), new Vector3(0f, -0.15f, 0.1f), "/guns/VSSMK1");
			var rightHand = weapon.transform.FindChildRecursive("RightHand");
			if (rightHand)
			{
				Vector3 localPosition = rightHand.localPosition;
				localPosition.x = 0.1f;
				rightHand.localPosition = localPosition;
			}
			weapon.AddComponent<MuzzleFlash>().enabled = true;
			weapon.AddComponent<BulletCase>().enabled = true;
			weapon.AddComponent<Smoke>().enabled = true;
			weapon.AddComponent<Flame>().enabled = true;
			weapon.GetComponentInChildren<Holdable>().holdableData.relativePosition = new Vector3(0.3f, 0f, 0f);
			range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
			weapon.transform.localScale = new Vector3(1f, 1f, 1f);
			range.SoundRef = "Modernization/Sniper";
			range.shootRecoil = 5.5f;
			range.torsoRecoil = 3.5f;
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.gameObject.transform.localPosition = new Vector3(0f, 0f, 0.4f);
			}
			weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
			weapon.GetComponent<HoldingAnimation>().animationHoldingData = ((GameObject)ULoader.VDic["weapons"]["Chukonu"]).GetComponentInChildren<HoldingAnimation>().animationHoldingData;
			weapon.GetComponentInChildren<HoldingAnimation>().animateRotation = false;
			LegacyMagazine.For(range).InitialAmmo = 12;
			LegacyMagazine.For(range).ShotInterval = 1.1f;
			range.numberOfObjects = 1;
			LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
			range.internalCooldown = 1.1f;
			LegacyMagazine.For(range).Capacity = 12;
			LegacyMagazine.For(range).ReloadSeconds = 5f;
			range.charge *= 1f;
			range.spawnPosition = RangeWeapon.SpawnPosition.Chest;
			range.maxRange = 350f;
			weapon.GetComponent<Weapon>().maxAngle = 360f;
			range.spread = 0.75f;
			weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Ground;
			// The anchor offset here is (-0.015, 0.1, 0), against (-0.02, 0.09, -0.0175) for the
			// full-size VSS MK1.
			var cameraAnchor = new GameObject
			{
				transform = { localPosition = new Vector3(weapon.gameObject.transform.localPosition.x + -0.015f, weapon.gameObject.transform.localPosition.y + 0.1f, weapon.gameObject.transform.localPosition.z + 0f), localRotation = weapon.transform.localRotation }
			};
			cameraAnchor.transform.SetParent(weapon.transform.parent, false);
			cameraAnchor.transform.SetParent(weapon.transform);
			cameraAnchor.AddComponent<PossesionCamera>();
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
		}
		// The Minigun's right hand gets a static Minigun mesh, a flattened PortVisual, a 150-round
		// magazine, three objects per shot and automatic fire. Its weapon-force animation is
		// switched off.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun") && hand == HoldingHandler.HandType.Right)
		{
			GameObject musketTemplate = LegacyTemplates.Weapon(44);
			RangeWeapon musketWeapon = musketTemplate ? musketTemplate.GetComponent<RangeWeapon>() : null;
			ObviZa.SetStaticMesh(weapon, directory + "/Minigun", 0.0012f, new Vector3(-90f, 180f, 0f), new Vector3(-0.027f, -0.2477f, -0.015f), "ObviZa Mesh Object");
			// Template 44's shoot event and round are copied only when its RangeWeapon was found.
			// Otherwise range keeps its own.
			if (musketWeapon) range.shootEvent = musketWeapon.shootEvent;
			var leftHand = weapon.transform.FindChildRecursive("LeftHand");
			if (leftHand)
			{
				Vector3 localPosition = leftHand.localPosition;
				localPosition.z = 0.2205f;
				leftHand.localPosition = localPosition;
			}
			// Passing true lets GetComponentInChildren find an inactive PortVisual as well. Its y
			// scale is multiplied by 0.07821, so 1 becomes 0.07821, and each further pass shrinks
			// it again.
			var visual = weapon.GetComponentInChildren<PortVisual>(true);
			if (visual)
			{
				Vector3 localScale = visual.transform.localScale;
				visual.transform.localScale = new Vector3(localScale.x, localScale.y * 0.07821f, localScale.z);
			}
			range.SoundRef = "Modernization/m249";
			range.shootRecoil = 0.6f;
			range.torsoRecoil = 0.8f;
			// If one shot leaves per 0.065 s, 150 rounds last 9.75 s before the 8 s reload. Each
			// shot spawns 3 objects 0.065 s apart.
			LegacyMagazine.For(range).InitialAmmo = 150;
			LegacyMagazine.For(range).ShotInterval = 0.065f;
			range.internalCooldown = 0.065f;
			range.delayPerSpawn = 0.065f;
			range.numberOfObjects = 3;
			LegacyMagazine.For(range).Capacity = 150;
			LegacyMagazine.For(range).ReloadSeconds = 8f;
			range.maxProjectilesPerFrane = 1;
			// Collisions are turned off only when the root has a Rigidbody.
			var body = weapon.GetComponent<Rigidbody>();
			if (body)
			{
				body.detectCollisions = false;
			}
			range.charge *= 1f;
			range.maxRange = 125f;
			range.spread = 10.5f;
			range.auto = true;
			range.reTargetPerShot = false;
			range.useRandomDelay = false;
			weapon.GetComponent<Weapon>().possessionAimingMode = Weapon.PossessionAimingMode.Direction;
			range.useTargetingWhenPossessed = false;
			if (musketWeapon) range.ObjectToSpawn = musketWeapon.ObjectToSpawn;
			// The shoot position moves to (0.1, -0.075, 0.5), and both alternate shoot-position
			// and shoot-rotation options are turned off.
			var shootPosition = weapon.GetComponentInChildren<ShootPosition>();
			if (shootPosition)
			{
				shootPosition.transform.localPosition = new Vector3(0.1f, -0.075f, 0.5f);
				shootPosition.useAltShootPos = false;
				shootPosition.useAltShootRot = false;
			}
			// The first active WeaponForceAnimation has its upward modifier set to zero and is
			// disabled.
			var forceAnimation = weapon.GetComponentInChildren<WeaponForceAnimation>();
			if (forceAnimation)
			{
				forceAnimation.upwardsModifier = 0f;
				forceAnimation.enabled = false;
			}
		}
		// Sandbags, the three ruins, Crate, both watchtowers, both base walls, both concrete
		// barricades, Map1, hesco barrier and barrier w/ spikes make up 14 blocks with the same
		// two writes on the right hand. Both the cooldown and the reach are set to positive
		// infinity on the root's Weapon.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Sandbags") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 1") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 2") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 3") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Crate") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Watchtower 1") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Watchtower 2") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Military base wall(front)") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Military base wall(side)") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Concrete barricade(front)") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Concrete barricade(side)") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Map1") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("hesco barrier") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("barrier w/ spikes") && hand == HoldingHandler.HandType.Right)
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
		}
		// Osprey tests no hand. Every weapon it is passed gets a positive-infinity cooldown and a
		// reach of 1 on its root Weapon component.
		if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Osprey"))
		{
			weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
			weapon.GetComponent<Weapon>().maxRange = 1f;
		}
	}
}
}
