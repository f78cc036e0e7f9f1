// Stand-in for the game's combat moves (dodges, conditional events, blocks, wings and springs), written
// from the mod's callers: they carry the data that the mod tunes, and a dodge moves its rigidbodies.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class CombatMoveDataInstance
{
    public enum ForceDirection { Default, Up, Forward, TowardsTarget }
    public enum RigidBodyToMove { OnlyMe, HeadForward, RootBody, All }
    public ForceDirection forceDirection;
    public RigidBodyToMove rigidbodyToMove;
    public Rigidbody specificRig;
    public float force = 1f;
    public bool normalize = true, setDirectionContiniouiouss;
}

public class DodgeMove : MonoBehaviour
{
    public CombatMoveDataInstance[] moves = new CombatMoveDataInstance[0];
    public float minRange, maxRange = 10f, forceMultiplier = 1f, animationSpeedWhenPositiveCurve = 1f;
    [NonSerialized] DataHandler data;
    [NonSerialized] RigidbodyHolder allRigs;

    void Start()
    {
        var unit = GetComponentInParent<Landfall.TABS.Unit>();
        if (unit && unit.data) { data = unit.data; allRigs = unit.data.allRigs; }
    }

    /// <summary>
    /// Pushes the rigidbodies of each move away from the attacker: the specific rig of a move, or
    /// the head's body, or every rig of the unit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        var away = enemyTorso && data && data.mainRig ? (data.mainRig.position - enemyTorso.position).normalized : -transform.forward;
        foreach (var move in moves)
        {
            var push = away * move.force * forceMultiplier;
            if (move.specificRig) move.specificRig.AddForce(push, ForceMode.VelocityChange);
            else if (move.rigidbodyToMove == CombatMoveDataInstance.RigidBodyToMove.OnlyMe) data.head.GetComponent<Rigidbody>().AddForce(push, ForceMode.VelocityChange);
            else foreach (var rig in allRigs.AllRigs) rig.AddForce(push, ForceMode.VelocityChange);
        }
    }
}

[Serializable]
public class EventCondition
{
    public enum ConditionType { Distance, Delay, Health }
    public enum ValueType { Meters, TileDistance }
    public enum RangeType { Target, EnemyUnits, AllyUnits }
    public ConditionType conditionType;
    public ValueType valueType;
    public RangeType rangeType;
    public float value;
    public bool ignoreInPossession, onlyCountWhenUnitInRange = true;
}

[Serializable]
public class ConditionalEventInstance { public EventCondition[] conditions = new EventCondition[0]; }

public class ConditionalEvent : MonoBehaviour
{
    public ConditionalEventInstance[] events = new ConditionalEventInstance[0];
    public float extraRange;
    public bool controllableByPlayer, ignorePossession;
}

public class BlockMove : MonoBehaviour { public GameObject sliceEffect; public float blockPower = 1f, blockMoveImpulse = 1f; }
public class Parry : MonoBehaviour { public float force = 1f; public string soundRef; }
public class Wings : MonoBehaviour { public float flightForce = 1f, heightVariance = 1f, legForceMultiplier = 1f, rotationTorque = 1f, variationSpeed = 1f; }
public class RotationSpring : MonoBehaviour { public bool stuck; public float drag = 1f, gravity = 1f; }
public class GoToBodyPart : MonoBehaviour { public bool setRotation, useCenterOfMass; }
