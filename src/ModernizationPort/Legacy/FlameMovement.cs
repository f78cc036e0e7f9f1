/*
 * Steers a kinematic projectile toward its TeamHolder's target, or toward a point 50 units ahead.
 * On its first trigger entry with a non-ally, it spawns an optional object, slows down and hands
 * the body to physics. Start makes the body kinematic and its collider a trigger. Update turns and
 * moves the transform every frame. OnTriggerEnter uses the done flag so the payload is released
 * once.
 */
using UnityEngine;
using Landfall.TABS;

namespace ModernizationPort.Legacy;

[RequireComponent(typeof(Rigidbody))]
public class FlameMovement : MonoBehaviour
{
    private Vector3 targetPos;
    private float counter;
    private bool done;

    public float speed = 10f;
    public float rotSpeed = 4.5f;
    public AnimationCurve forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 0.75f, 2.5f);
    public GameObject? objectToSpawn;

    /// <summary>
    /// GetComponent runs on every access. The target property returns null when the holder or its
    /// target is missing, and Update then keeps the last targetPos.
    /// </summary>
    private TeamHolder teamHolder => GetComponent<TeamHolder>();
    private Transform? target
    {
        get
        {
            if (!teamHolder) return null;
            if (!teamHolder.target) return null;
            return teamHolder.target.transform;
        }
    }

    private void Start()
    {
        GetComponent<Rigidbody>().isKinematic = true;
        var col = GetComponent<Collider>();
        // Falls back to a child collider, then to a new SphereCollider, so a collider exists
        // before it is made a trigger.
        if (!col) col = GetComponentInChildren<Collider>();
        if (!col) col = gameObject.AddComponent<SphereCollider>();
        col.isTrigger = true;

        targetPos = transform.position + transform.forward * 50f;
    }

    private void Update()
    {
        counter += Time.deltaTime;

        if (target) targetPos = target.position;

        // This slows the flight while facing away from the target. At 90 degrees off, influence is
        // 1 - 90/180 = 0.5. At 180 degrees it would be 0, so it is clamped to 0.3.
        var influence = Mathf.Clamp(1f - Vector3.Angle(transform.forward, targetPos - transform.position) / 180f, 0.3f, 1f);
        var lookAt = Quaternion.LookRotation(targetPos - transform.position);
        transform.rotation = Quaternion.Lerp(transform.rotation, lookAt, rotSpeed * Time.deltaTime);
        // At counter 0 the curve gives 0.25, so with speed 10 and influence 1 the projectile moves
        // 2.5 units per second. The curve then climbs to 2.5 at 0.75 seconds.
        transform.position += transform.forward * speed * influence * forceCurve.Evaluate(counter) * Time.deltaTime;
    }

    private void OnTriggerEnter(Collider col)
    {
        var unit = col.transform.root.GetComponent<Unit>();
        var hitTeamHolder = col.GetComponent<TeamHolder>();
        // An ally is recognised either through the Unit on the hit collider's root or through a
        // TeamHolder on the collider itself.
        bool isSameTeam = (teamHolder && unit && unit.data.team == teamHolder.team) ||
                          (teamHolder && hitTeamHolder && hitTeamHolder.team == teamHolder.team);
        if (isSameTeam) return;

        // Checked after the team filter so the payload is released once, on the first non-ally
        // trigger entry.
        if (done) return;
        done = true;

        if (objectToSpawn)
            Instantiate(objectToSpawn, transform.position, transform.rotation);

        // The body becomes non-kinematic so physics moves it too, while Update keeps pushing it at
        // this lower speed.
        speed = 3f;
        GetComponent<Rigidbody>().isKinematic = false;
    }
}
