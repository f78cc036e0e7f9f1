/*
 * Steers a kinematic projectile toward its TeamHolder's target, or toward a point picked at start,
 * and moves it by hand each frame. On its first trigger contact with anything not on its own team,
 * it spawns an optional object and destroys itself. Start must run first, because it makes the
 * body kinematic and the collider a trigger.
 */
namespace ModernizationPort.Legacy
{
	[UnityEngine.RequireComponent(typeof(UnityEngine.Rigidbody))]
	public class RocketMovement : UnityEngine.MonoBehaviour
	{
		public float speed = 10.0f;
		public float rotSpeed = 4.5f;
		/// <summary>
		/// Speed multiplier rising from 0.25 at counter 0 to 2.5 at 0.75 seconds, then held at 2.5.
		/// </summary>
		public UnityEngine.AnimationCurve forceCurve = UnityEngine.AnimationCurve.EaseInOut(0.0f, 0.25f, 0.75f, 2.5f);
		private UnityEngine.Vector3 targetPos;
		private float counter = 0.0f;
		private bool done;
		public UnityEngine.GameObject objectToSpawn;
		public bool spawnUpright;
		private TeamHolder teamHolder => GetComponent<TeamHolder>();
		/// <summary>
		/// Null when there is no TeamHolder or it has no target.
		/// </summary>
		private UnityEngine.Transform target => teamHolder ? teamHolder.target ? teamHolder.target.transform : null : null;
		private void Start()
		{
			GetComponent<UnityEngine.Rigidbody>().isKinematic = true;
			UnityEngine.Collider collider = GetComponent<UnityEngine.Collider>();
			if (!collider) collider = GetComponentInChildren<UnityEngine.Collider>();
			if (!collider) collider = gameObject.AddComponent<UnityEngine.SphereCollider>();
			collider.isTrigger = true;
			// Default aim point 50 units ahead; Update keeps the last target position after the
			// target is lost.
			targetPos = transform.position + transform.forward * 50f;
		}
		private void Update()
		{
			counter += UnityEngine.Time.deltaTime;
			if (target) targetPos = target.position;
			// Angle is 0..180, so influence runs from 1 facing the target down to 0 facing away, then is
			// clamped to 0.3; a rocket turned fully around still moves at 30% speed instead of
			// stalling.
			float influence = UnityEngine.Mathf.Clamp(1f - UnityEngine.Vector3.Angle(transform.forward, targetPos - transform.position) / 180f, 0.3f, 1f);
			UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(targetPos - transform.position);
			// With rotSpeed 4.5 at 50 fps, each frame closes 0.09 of the remaining turn.
			transform.rotation = UnityEngine.Quaternion.Lerp(transform.rotation, rotation, rotSpeed * UnityEngine.Time.deltaTime);
			// With speed 10 and influence 1, the rocket moves 2.5 units/s at launch and 25 units/s
			// from 0.75 s on.
			transform.position += transform.forward * speed * influence * forceCurve.Evaluate(counter) * UnityEngine.Time.deltaTime;
		}
		private void OnTriggerEnter(UnityEngine.Collider col)
		{
			Landfall.TABS.Unit unit = col.transform.root.GetComponent<Landfall.TABS.Unit>();
			TeamHolder hitTeamHolder = col.GetComponent<TeamHolder>();
			// Without a TeamHolder on the rocket, no contact is skipped for team.
			if (teamHolder && ((unit && unit.data.team == teamHolder.team) || (hitTeamHolder && hitTeamHolder.team == teamHolder.team))) return;
			// Destroy takes effect at frame end, so done stops a second trigger in the same frame
			// from spawning twice.
			if (done) return;
			done = true;
			if (objectToSpawn)
				UnityEngine.Object.Instantiate(objectToSpawn, transform.position, spawnUpright ? UnityEngine.Quaternion.identity : transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
