// Stand-in for the game's units: blueprints and their spawn, the Unit and its data, health, rigs, props,
// mounts and seats. Written from the mod's callers; AI, damage and win conditions are not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Landfall.TABS;
using UnityEngine;
using UnityEngine.Events;

public class VoiceBundle : ScriptableObject { public string VocalRef; }

[Serializable]
public class PropItemData
{
    public PropItemData() { }
}

[Serializable]
public class TurningData { public float turnSpeed = 1f; }

public class HealthHandler : MonoBehaviour
{
    [NonSerialized] readonly List<Action> dieActions = new List<Action>();
    [NonSerialized] bool invulnerable, dead;
    public bool Invulnerable { get { return invulnerable; } }
    public void SetInvulnerable(bool value) { invulnerable = value; }
    public void AddDieAction(Action action) { dieActions.Add(action); }
    public void Die()
    {
        if (dead) return;
        dead = true;
        foreach (var action in dieActions.ToArray()) action();
    }
}

public class DataHandler : MonoBehaviour
{
    public float health = 100f, maxHealth = 100f, muscleControl = 1f;
    public Team team;
    public Unit unit;
    public Rigidbody mainRig;
    public Transform head;
    public RigidbodyHolder allRigs;
    public HealthHandler healthHandler;
    public bool canFall = true, takeFallDamage = true;
}

public class RigidbodyHolder : MonoBehaviour
{
    public bool randomizeRigidbodySizes = true, setKinematic;
    public float dragMultiplier = 1f;
    public Rigidbody[] AllRigs { get { return GetComponentsInChildren<Rigidbody>(true); } }
}

public class UnitRig : MonoBehaviour
{
    public enum GearType { Head, Neck, Shoulder, Torso, Arm, Arms, Wrist, Waist, Leg, Foot, Back, Misc }
    public enum EquipType { Default, Left, Right }
    // The rig's bones by gear: the right-hand bone first, then the left one (both the same for a single bone).
    static readonly Dictionary<GearType, string[]> bones = new Dictionary<GearType, string[]> {
        { GearType.Head, new[] { "Head" } }, { GearType.Neck, new[] { "Neck" } }, { GearType.Torso, new[] { "Torso" } },
        { GearType.Back, new[] { "Torso" } }, { GearType.Waist, new[] { "Hip" } }, { GearType.Misc, new[] { "Hip" } },
        { GearType.Shoulder, new[] { "ShoulderRight", "ShoulderLeft" } }, { GearType.Arm, new[] { "ArmRight", "ArmLeft" } },
        { GearType.Arms, new[] { "ArmRight", "ArmLeft" } }, { GearType.Wrist, new[] { "HandRight", "HandLeft" } },
        { GearType.Leg, new[] { "LegRight", "LegLeft" } }, { GearType.Foot, new[] { "FootRight", "FootLeft" } } };
    public void GetBonesForEquip(GearType gear, out Transform right, out Transform left)
    {
        var names = bones[gear];
        right = transform.root.FindDeep(names[0]);
        left = transform.root.FindDeep(names[names.Length - 1]);
    }
}

static class TransformSearch
{
    internal static Transform FindDeep(this Transform t, string name)
    {
        if (t.name == name) return t;
        for (int i = 0; i < t.childCount; i++) { var r = t.GetChild(i).FindDeep(name); if (r) return r; }
        return null;
    }
}

public class UnitSounds : MonoBehaviour { public TFBGames.AudioPathData FootPathData; }
public class EyeSpawner : MonoBehaviour
{
    public bool EyesVisible = true;
    public void SetEyesVisable(bool visible) { EyesVisible = visible; }
}
public class PossesionCamera : MonoBehaviour { }
public class MovementHandler : MonoBehaviour { public float lerpSpeed = 1f, cowardMultiplier = 1f; }
public class RotationHandler : MonoBehaviour { public float rotationMultiplier = 1f; }
public class GravityHandler : MonoBehaviour
{
    [Serializable] public class GravityData { public float gravity = 1f; }
    public GravityData gravityData = new GravityData();
}
public class KillAfterSeconds : MonoBehaviour
{
    public float seconds = 1f;
    [NonSerialized] float counter;
    void Update()
    {
        counter += Time.deltaTime;
        if (counter < seconds) return;
        var data = GetComponentInParent<DataHandler>();
        if (data && data.healthHandler) data.healthHandler.Die();
        enabled = false;
    }
}
public class SinkOnDeath : MonoBehaviour { }

public class MountPos : MonoBehaviour
{
    public bool neverLetGo, killRiderIfVehicleDies = true, killVehicleIfRiderDies, LockedLegs, EnableCollision = true;
    public float jointStrength = 1f, angularJointStrength = 1f, dieDelay;
    public Explosion[] explosionsToProtectAgainst = new Explosion[0];
    public UnityEvent riderDieEvent = new UnityEvent();
    [NonSerialized] public Unit Rider;
}

public class Mount : MonoBehaviour
{
    [NonSerialized] MountPos seat;
    [NonSerialized] DataHandler vehicle;
    public bool IsMounted { get { return seat; } }
    public DataHandler OtherData { get { return vehicle; } }
    public MountPos Seat { get { return seat; } }
    public void Enter(MountPos position, DataHandler vehicleData)
    {
        seat = position; vehicle = vehicleData;
        position.Rider = GetComponent<Unit>();
        transform.SetPositionAndRotation(position.transform.position, position.transform.rotation);
    }
    // Keeps the rider on its seat; a rider that lost both its seat and its vehicle stays where it is.
    [MethodImpl(MethodImplOptions.NoInlining)]
    void Update()
    {
        if (seat) transform.SetPositionAndRotation(seat.transform.position, seat.transform.rotation);
    }
}

namespace Landfall.TABS
{
    public enum Team { Red, Blue }

    public class CharacterItem : MonoBehaviour
    {
        public UnitRig.GearType GearT;
        [SerializeField] GameObject[] m_gameObjects = new GameObject[0];
        public PropItemData Data;
        public GameObject[] MirroredObjects { get { return m_gameObjects; } set { m_gameObjects = value; } }
    }

    public class Unit : MonoBehaviour
    {
        public enum UnitType { Melee, Range, Support }
        [SerializeField] DatabaseEntity m_entity;
        public UnitBlueprint unitBlueprint;
        public DataHandler data;
        public UnitType unitType = UnitType.Melee;
        public float targetingPriorityMultiplier = 1f, fleesWithinThisManyMeters;
        public bool targetYourFriends, neverStopRunning;
        public DatabaseEntity Entity { get { return m_entity; } }
        internal void SetUp(UnitBlueprint blueprint, DataHandler unitData)
        {
            unitBlueprint = blueprint; data = unitData; m_entity = blueprint.Entity;
        }

        // The game's own start: the unit's data learns its unit and its rigs.
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Start()
        {
            if (!data) return;
            data.unit = this;
            if (!data.allRigs) data.allRigs = GetComponentInChildren<RigidbodyHolder>();
        }
    }

    public class UnitBlueprint : ScriptableObject, IDatabaseEntity
    {
        [SerializeField] DatabaseEntity m_entity;
        public float health = 100f, sizeMultiplier = 1f, massMultiplier = 1f, balanceMultiplier = 1f, movementSpeedMuiltiplier = 1f;
        public float minSizeRandom = 1f, maxSizeRandom = 1f, stepMultiplier = 1f, animationMultiplier = 1f, turnSpeed = 1f, ArmLimitMultiplier = 1f;
        public int forceCost = 100;
        public bool holdinigWithTwoHands, excludeFromWinCondition, removeCloseRangeMiss;
        public GameObject UnitBase, RightWeapon, LeftWeapon;
        public GameObject[] m_props = new GameObject[0];
        public PropItemData[] m_propData = new PropItemData[0];
        public GameObject[] objectsToSpawnAsChildren = new GameObject[0];
        [SerializeField] UnitBlueprint[] Riders = new UnitBlueprint[0];
        [SerializeField] UnitBlueprint m_customRider;
        public VoiceBundle voiceBundle;
        [SerializeField] TFBGames.AudioPathData vocalPathData;
        public AnimationCurve turnSpeedCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        public TurningData turningData = new TurningData();
        public Type TargetingComponent;

        public UnitBlueprint() { }
        public UnitBlueprint(DatabaseEntity entity) { m_entity = entity; }
        public DatabaseEntity Entity { get { return m_entity; } }
        public UnitBlueprint[] UnitRiders { get { return m_customRider ? new[] { m_customRider } : Riders; } }
        public string VocalRef { get { return voiceBundle ? voiceBundle.VocalRef : null; } }
        public void SetNoCustomRider() { m_customRider = null; }
        public void SetRiders(params UnitBlueprint[] riders) { Riders = riders; }

        /// <summary>
        /// Instantiates the base, sets up its Unit and data, equips each hand, spawns each move and
        /// each prop, then seats the riders. Returns the unit's root first, then its riders' roots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject[] Spawn(Vector3 position, Quaternion rotation, Team team, float size = 1f)
        {
            var root = Instantiate(UnitBase, position, rotation);
            root.name = Entity.Name;
            root.transform.localScale = root.transform.localScale * (sizeMultiplier * size);
            var unit = root.GetComponent<Unit>() ?? root.AddComponent<Unit>();
            var data = root.GetComponentInChildren<DataHandler>() ?? root.AddComponent<DataHandler>();
            data.health = data.maxHealth = health;
            data.team = team;
            data.unit = unit;
            data.allRigs = root.GetComponentInChildren<RigidbodyHolder>();
            var bodies = root.GetComponentsInChildren<Rigidbody>();
            data.mainRig = bodies.FirstOrDefault(b => b.name == "Hip") ?? bodies.FirstOrDefault();
            var head = root.transform.FindDeep("Head");
            data.head = head;
            data.healthHandler = root.GetComponentInChildren<HealthHandler>() ?? root.AddComponent<HealthHandler>();
            unit.SetUp(this, data);
            if (RightWeapon) SetWeapon(unit, team, RightWeapon, HoldingHandler.HandType.Right);
            if (LeftWeapon) SetWeapon(unit, team, LeftWeapon, HoldingHandler.HandType.Left);
            for (int i = 0; objectsToSpawnAsChildren != null && i < objectsToSpawnAsChildren.Length; i++)
                if (objectsToSpawnAsChildren[i]) SpawnMove(unit, objectsToSpawnAsChildren[i], i);
            for (int i = 0; m_props != null && i < m_props.Length; i++)
                if (m_props[i]) SpawnProp(unit, m_props[i], m_propData != null && i < m_propData.Length ? m_propData[i] : null);
            var spawned = new List<GameObject> { root };
            var seats = root.GetComponentsInChildren<MountPos>();
            var riders = UnitRiders ?? new UnitBlueprint[0];
            for (int i = 0; i < riders.Length && i < seats.Length; i++)
            {
                if (!riders[i]) continue;
                var rider = riders[i].Spawn(seats[i].transform.position, seats[i].transform.rotation, team, size);
                var mount = rider[0].GetComponent<Mount>() ?? rider[0].AddComponent<Mount>();
                mount.Enter(seats[i], data);
                spawned.AddRange(rider);
            }
            return spawned.ToArray();
        }

        /// <summary>Equips one weapon in one hand.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SetWeapon(Unit unit, Team team, GameObject weapon, HoldingHandler.HandType hand)
        {
            var handler = unit.GetComponentInChildren<HoldingHandler>() ?? unit.gameObject.AddComponent<HoldingHandler>();
            var bone = unit.transform.FindDeep(hand == HoldingHandler.HandType.Right ? "HandRight" : "HandLeft") ?? unit.transform;
            var instance = Instantiate(weapon, bone.position, bone.rotation, bone);
            foreach (var w in instance.GetComponentsInChildren<Weapon>(true)) w.connectedData = unit.data;
            if (hand == HoldingHandler.HandType.Right) handler.rightObject = instance; else handler.leftObject = instance;
            return instance;
        }

        /// <summary>Spawns one of objectsToSpawnAsChildren under the unit.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SpawnMove(Unit unit, GameObject move, int index)
        {
            return Instantiate(move, unit.transform.position, unit.transform.rotation, unit.transform);
        }

        /// <summary>Spawns one of m_props on the unit, on the rig's bone for its gear.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SpawnProp(Unit unit, GameObject prop, PropItemData data)
        {
            var item = prop.GetComponent<CharacterItem>();
            Transform bone = unit.transform, left = null;
            var rig = unit.GetComponentInChildren<UnitRig>();
            if (rig && item) rig.GetBonesForEquip(item.GearT, out bone, out left);
            if (!bone) bone = unit.transform;
            var instance = Instantiate(prop, bone.position, bone.rotation, bone);
            var spawnedItem = instance.GetComponent<CharacterItem>();
            if (spawnedItem)
            {
                spawnedItem.Data = data;
                // A prop worn on both sides gets its mirrored copy on the left bone; the item itself comes first.
                if (left && left != bone && (item.GearT == UnitRig.GearType.Arm || item.GearT == UnitRig.GearType.Arms || item.GearT == UnitRig.GearType.Foot || item.GearT == UnitRig.GearType.Leg || item.GearT == UnitRig.GearType.Wrist || item.GearT == UnitRig.GearType.Shoulder))
                {
                    var mirror = Instantiate(prop, left.position, left.rotation, left);
                    Destroy(mirror.GetComponent<CharacterItem>());
                    spawnedItem.MirroredObjects = new[] { instance, mirror };
                }
            }
            return instance;
        }
    }
}
