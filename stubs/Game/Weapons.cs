// Stand-in for the game's weapons, projectiles and explosions, written from the mod's callers. A ranged
// weapon spawns its projectiles when the host makes it attack; projectiles fly until they reach the ground.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Landfall.TABS;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class HoldableDataInstance
{
    public Vector3 relativePosition, upRotation;
    public float lookAtTargetWhenWithin;
    public bool snapConnect = true;
}

public class HoldingHandler : MonoBehaviour
{
    public enum HandType { Right, Left }
    [NonSerialized] public GameObject rightObject, leftObject;
}

public class Holdable : MonoBehaviour { public HoldableDataInstance holdableData = new HoldableDataInstance(); }

public class HoldingAnimation : MonoBehaviour
{
    public enum Trigger { Always, ForceTargetFront, OnAttack }
    public HoldableDataInstance animationHoldingData = new HoldableDataInstance();
    public float delay;
    public bool animatePosition, animateRotation;
    public Trigger trigger;
}

public class WeaponForceAnimation : MonoBehaviour { public float upwardsModifier = 1f; }

public class Weapon : MonoBehaviour
{
    public enum PossessionAimingMode { Direction, LookTowardsTarget }
    public enum WeaponAlignment { Ground, Air }
    public enum WeaponMaterialType { Wood, Metal, Cloth }
    public float internalCooldown = 1f, maxRange = 10f, maxAngle = 20f;
    public bool isRange;
    public PossessionAimingMode possessionAimingMode;
    public WeaponAlignment weaponAlignment;
    public WeaponMaterialType weaponMaterialType;
    [NonSerialized] public DataHandler connectedData;
}

public class MeleeWeapon : Weapon
{
    public bool canDealDamageOutSideOfSwing, isSwinging, setDirectionContinious;
    public float curveForce = 1f;
}

public class CollisionWeapon : MonoBehaviour { public float impactMultiplier = 1f, selfDamageMultiplier, cooldown = 0.5f, damage = 10f; }
public class MeleeWeaponDissarm : MonoBehaviour { }
public class CollisionDamage : MonoBehaviour { }
public class ShootPosition : MonoBehaviour { public bool useAltShootPos, useAltShootRot; }

public class RangeWeapon : Weapon
{
    public enum SpawnPosition { Weapon, Chest }
    public GameObject ObjectToSpawn;
    public string SoundRef;
    public SpawnPosition spawnPosition;
    public bool allowedToFire = true, auto, reTargetPerShot = true, useRandomDelay, useTargetingWhenPossessed = true;
    public float characterForwardOffset, charge, clampRange, delayPerSpawn, projectileSpeedSpread, randomPosition, randomZ;
    public float shootRecoil = 1f, torsoRecoil = 1f, spawnDelay, spread, reloadTime = 1f;
    public int magSize = 1, numberOfObjects = 1, maxProjectilesPerFrane = 10;
    public Vector3 positionOffset;
    public UnityEvent shootEvent = new UnityEvent();
    public AnimationCurve shootHelpAngleCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    [NonSerialized] int ammo;
    [NonSerialized] readonly List<Action> shootActions = new List<Action>();

    public int Ammo { get { return ammo; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void Start() { ammo = magSize; }

    public void AddShootAction(Action action) { shootActions.Add(action); }

    /// <summary>
    /// Fires once at the target: spawns numberOfObjects projectiles at the shoot position with the
    /// shooter's team and target, sets each one's stats, runs the shoot actions, then counts the
    /// magazine down and reloads when it is empty.
    /// </summary>
    public GameObject[] Attack(Unit target)
    {
        if (!allowedToFire || !ObjectToSpawn) return new GameObject[0];
        var shootPosition = GetComponentInChildren<ShootPosition>();
        var origin = (shootPosition ? shootPosition.transform : transform).position + positionOffset;
        var aim = target ? target.transform.position - origin : transform.forward;
        var projectiles = new List<GameObject>();
        for (int i = 0; i < Math.Max(1, numberOfObjects); i++)
        {
            var rotation = Quaternion.LookRotation(aim) * Quaternion.Euler(UnityEngine.Random.Range(-spread, spread) * 0.1f, UnityEngine.Random.Range(-spread, spread) * 0.1f, 0f);
            var projectile = Instantiate(ObjectToSpawn, origin, rotation);
            var holder = projectile.GetComponent<TeamHolder>() ?? projectile.AddComponent<TeamHolder>();
            holder.team = connectedData ? connectedData.team : Team.Red;
            holder.target = target;
            SetProjectileStats(projectile);
            projectiles.Add(projectile);
        }
        foreach (var action in shootActions.ToArray()) action();
        shootEvent?.Invoke();
        ammo--;
        if (ammo <= 0) Reload();
        return projectiles.ToArray();
    }

    /// <summary>Gives one spawned projectile its launch velocity.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetProjectileStats(GameObject spawnedObject)
    {
        var mover = spawnedObject.GetComponentInChildren<MoveTransform>();
        if (mover) mover.velocity = spawnedObject.transform.rotation * mover.selfImpulse + mover.worldImpulse;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Reload() { ammo = magSize; }
}

public class TeamHolder : MonoBehaviour
{
    public Team team;
    [NonSerialized] public Unit target;
}

[Serializable]
public class ObjectToSpawn
{
    public GameObject objectToSpawn;
    public bool childOfThis;
}

public class ProjectileHit : MonoBehaviour
{
    public float damage = 50f, force = 100f, blockPoweredNeeded;
    public int allowedHits = 1;
    public bool destroyOnHit = true, destroyOnRefect, ignoreTeamMates = true, stopAditionalHitsOnArmor = true;
    public string SoundRef;
    public ObjectToSpawn[] objectsToSpawn = new ObjectToSpawn[0];
    [NonSerialized] public bool done;
}

public class MoveTransform : MonoBehaviour
{
    public Vector3 velocity, selfImpulse = new Vector3(0f, 0f, 50f), worldImpulse;
    public float gravity = 9.81f, drag;
    public bool rotationFollowVelocity = true;
    // Moves each frame; the flight ends on the ground, and the projectile's hit is then done.
    void Update()
    {
        var hit = GetComponentInChildren<ProjectileHit>();
        if (hit && hit.done) return;
        velocity += Vector3.down * gravity * Time.deltaTime;
        velocity *= Math.Max(0f, 1f - drag * Time.deltaTime);
        var next = transform.position + velocity * Time.deltaTime;
        if (rotationFollowVelocity && velocity.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(velocity);
        if (next.y <= 0f)
        {
            next.y = 0f;
            velocity = Vector3.zero;
            if (hit) hit.done = true;
        }
        transform.position = next;
    }
}

public class ProjectileSound : MonoBehaviour { public string SoundRef; }
public class ProjectileBounce : MonoBehaviour { public float maxBounce = 1f, minBounce = 0.5f, minVel = 1f; }
public class RaycastTrail : MonoBehaviour { public LayerMask mask = -1; public float radius; public int ignoredFrames; }
public class PooledProjectile : MonoBehaviour { }
public class ShowProjectile : MonoBehaviour { }
public class ProjectileRotate : MonoBehaviour { }

public struct HitData { public Vector3 point, normal; }

public class SurfaceReflect : MonoBehaviour
{
    // Called by the game when a projectile hits a reflecting surface; true when it reflected.
    public virtual bool DoEffect(HitData hit, GameObject projectile) { return false; }
}

public class Explosion : MonoBehaviour
{
    public enum ForceDirection { Default, None, Up }
    public float force = 100f, radius = 3f, damage = 100f, minMassCap;
    public bool automatic = true, ignoreTeamMates = true;
    public ForceDirection forceDirection;
}

public class PlaySoundEffect : MonoBehaviour
{
    public string SoundRef;
    void Start()
    {
        var player = ServiceLocator.GetService<SoundPlayer>();
        if (player && !string.IsNullOrEmpty(SoundRef)) player.PlaySoundEffect(SoundRef, 1f, transform.position, SoundEffectVariations.MaterialType.Default);
    }
}

public class RemoveAfterSeconds : MonoBehaviour
{
    public float seconds = 3f;
    public bool shrink = true;
    public GameObject objectToSpawn;
    [NonSerialized] float counter;
    void Update()
    {
        counter += Time.deltaTime;
        if (counter < seconds) return;
        if (objectToSpawn) Instantiate(objectToSpawn, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}

public class AddScreensShake : MonoBehaviour { public float amount = 1f; }
public class LightCurve : MonoBehaviour { public AnimationCurve curve = AnimationCurve.Linear(0f, 1f, 1f, 0f); }
public class UnitEffectBase : MonoBehaviour { }
public class DamageOverTimeEffect : UnitEffectBase { public float damageMultiplier = 1f, damagePerStack = 1f, effectTime = 5f; }
public class AddObjectEffect : MonoBehaviour { public UnitEffectBase EffectPrefab; }
public class AddForce : MonoBehaviour { public Vector3 force; }
public class Compensation : MonoBehaviour { public float clampDistance, forwardCompensation, positionPredictionAmount = 1f, rangePow = 1f, upwardsRangeCompensation, velocityPrediction = 1f; }
