/*
 * Tests how ported projectiles behave once fired: a rocket steers and drops its payload once, a
 * flame drops its payload once and changes its motion, spawner projectiles release units or object
 * batches, and a shot without a hit component is handled. ShotOf spawns a red shooter, cuts its
 * attack to one object and fires it, so each test works on the single returned projectile. Count
 * gives payload clones by name, and tests compare it before and after trigger messages. Every test
 * first calls LoadedGame.Ensure, directly or through ShotOf's spawn, and then drives time with
 * Frame.Step.
 */
using System.Linq;
using Landfall.TABS;
using ModernizationPort;
using ModernizationPort.Legacy;
using UModLoader;
using UnityEngine;
using Xunit;

namespace Modernization.Tests
{
    public class ProjectileTests
    {
        /// <summary>
        /// Only root objects are counted, so a payload clone parented under something else is
        /// ignored; FindObjectsOfTypeAll also includes inactive objects.
        /// </summary>
        static int Count(string name) { return Resources.FindObjectsOfTypeAll<GameObject>().Count(g => g.name == name && !g.transform.parent); }

        static GameObject ShotOf(string unit, Unit target)
        {
            var gun = LoadedGame.Spawn(LoadedGame.Blueprint(unit), Team.Red, 200f)[0].GetComponentInChildren<RangeWeapon>();
            // Limits the attack to one object so that element 0 of the returned array is the shot
            // under test.
            gun.numberOfObjects = 1;
            return gun.Attack(target)[0];
        }

        [Fact]
        public void RocketSteersAtItsTargetAndReleasesItsPayloadOnceOnAnEnemy()
        {
            LoadedGame.Ensure();
            var enemy = LoadedGame.Spawn(LoadedGame.Vanilla("Musketeer"), Team.Blue, 240f)[0].GetComponent<Unit>();
            var ally = LoadedGame.Spawn(LoadedGame.Vanilla("Musketeer"), Team.Red, 260f)[0];
            var rocket = ShotOf("Pac3", enemy);
            var movement = rocket.GetComponent<RocketMovement>();
            Assert.Equal("Modernization/F16guidedmissile", movement.objectToSpawn.name);
            // The baseline distance is taken after one step, and twenty more steps must bring the
            // rocket closer to the enemy than that baseline.
            Frame.Step();
            float start = Vector3.Distance(rocket.transform.position, enemy.transform.position);
            for (int i = 0; i < 20; i++) Frame.Step();
            Assert.True(Vector3.Distance(rocket.transform.position, enemy.transform.position) < start);

            int before = Count("Modernization/F16guidedmissile(Clone)");
            // A trigger on an ally's collider must leave the payload count unchanged.
            rocket.SendMessage("OnTriggerEnter", ally.GetComponentInChildren<Collider>());
            Assert.Equal(before, Count("Modernization/F16guidedmissile(Clone)"));
            // Two enemy triggers in a row raise the count by exactly one, so a repeated hit never
            // releases a second payload.
            rocket.SendMessage("OnTriggerEnter", enemy.GetComponentInChildren<Collider>());
            rocket.SendMessage("OnTriggerEnter", enemy.GetComponentInChildren<Collider>());
            Assert.Equal(before + 1, Count("Modernization/F16guidedmissile(Clone)"));
            Frame.Step();
            // Unity's bool conversion of a destroyed object is false, so this asserts the rocket
            // is gone after the next step.
            Assert.False(rocket);
        }

        [Fact]
        public void FlameReleasesItsPayloadOnlyOnce()
        {
            LoadedGame.Ensure();
            var enemy = LoadedGame.Spawn(LoadedGame.Vanilla("Musketeer"), Team.Blue, 230f)[0].GetComponent<Unit>();
            var flame = ShotOf("Flamethrower", enemy);
            var movement = flame.GetComponent<FlameMovement>();
            Assert.Equal(7f, movement.speed);
            // One step first, then a second step must move the flame.
            Frame.Step();
            var before = flame.transform.position;
            Frame.Step();
            Assert.NotEqual(before, flame.transform.position);
            int released = Count("Modernization/Flamethrow(Clone)");
            flame.SendMessage("OnTriggerEnter", enemy.GetComponentInChildren<Collider>());
            flame.SendMessage("OnTriggerEnter", enemy.GetComponentInChildren<Collider>());
            // Only one Flamethrow clone appears for two triggers, and the hit also drops speed
            // from 7 to 3 and leaves the rigidbody non-kinematic.
            Assert.Equal(released + 1, Count("Modernization/Flamethrow(Clone)"));
            Assert.Equal(3f, movement.speed);
            Assert.False(flame.GetComponent<Rigidbody>().isKinematic);
        }

        [Fact]
        public void SpawnerReleasesUnitsOnTheShootersTeamOnceItsTriggerHolds()
        {
            LoadedGame.Ensure();
            // A null target still gives a shot, and the spawner reads its team from the red
            // shooter.
            var shot = ShotOf("Reinforcer21", null);
            var spawner = shot.GetComponent<USpawner>();
            var wanted = spawner.unitsToSpawn[0];
            Assert.Equal(TriggerType.Still, spawner.u_triggerType);
            // Counts red units of the first blueprint to spawn that stand within 0.01 of the shot,
            // that is, at its position.
            int Spawned() { return Resources.FindObjectsOfTypeAll<Unit>().Count(u => u.unitBlueprint == wanted && u.data.team == Team.Red && Vector3.Distance(u.transform.position, shot.transform.position) < 0.01f); }
            // Still: nothing spawns while the projectile flies; once it is done, its count of units after the delay.
            for (int i = 0; i < 300 && !shot.GetComponent<ProjectileHit>().done; i++)
            {
                // Under the Still trigger the count stays zero for up to 300 steps of 0.02 while
                // the hit is not done.
                Assert.Equal(0, Spawned());
                Frame.Step(0.02f);
            }
            Assert.True(shot.GetComponent<ProjectileHit>().done);
            // Another 200 steps of 0.02 allow 4 seconds for the spawn delay; then exactly
            // u_numOfObjects units must exist.
            for (int i = 0; i < 200; i++) Frame.Step(0.02f);
            Assert.Equal(spawner.u_numOfObjects, Spawned());
        }

        [Fact]
        public void SpawnerReleasesObjectBatchesByCooldownUpToItsCount()
        {
            LoadedGame.Ensure();
            var banana = Object.Instantiate(UPool.MyPool.GetObject("banana"));
            var spawner = banana.GetComponent<USpawner>();
            Assert.Equal((0.5f, 40, TriggerType.All), (spawner.o_cd, spawner.o_numOfObjects, spawner.o_triggerType));
            // Lowers the object count from 40 to 2 so the cap can be reached within a few steps.
            spawner.o_numOfObjects = 2;
            int before = Count("Modernization/Smoke Confuse(Clone)");
            Frame.Step(0.3f);
            // After 0.3 the 0.5 cooldown has not run out, so nothing is released yet.
            Assert.Equal(before, Count("Modernization/Smoke Confuse(Clone)"));
            Frame.Step(0.3f);
            // Two steps total 0.6, past the 0.5 cooldown, so one batch is out.
            Assert.Equal(before + 1, Count("Modernization/Smoke Confuse(Clone)"));
            for (int i = 0; i < 10; i++) Frame.Step(0.3f);
            // Ten more steps add 3.0, enough for several cooldowns, yet the total stops at 2
            // because of the count.
            Assert.Equal(before + 2, Count("Modernization/Smoke Confuse(Clone)"));
        }

        [Fact]
        public void ProjectileWithoutAHitIsSkippedUnlessItIsARocket()
        {
            LoadedGame.Ensure();
            var gun = LoadedGame.Spawn(LoadedGame.Blueprint("AK-47"), Team.Red, 300f)[0].GetComponentInChildren<RangeWeapon>();
            // A bare prefab with only MoveTransform has no ProjectileHit, so the attack logs that
            // EditProjectiles was skipped.
            gun.ObjectToSpawn = new GameObject("Pellet", typeof(MoveTransform)).MarkAsPrefab();
            var log = LoadedGame.Capture(() => gun.Attack(null));
            Assert.Contains("[unit: AK-47] projectile has no ProjectileHit; EditProjectiles skipped: Pellet", log);
            gun.ObjectToSpawn = UPool.MyPool.GetObject("rocket");
            GameObject[] rocket = null;
            // The captured logs are joined so that the final check covers both attacks.
            log += LoadedGame.Capture(() => rocket = gun.Attack(null));
            Assert.Contains("[unit: AK-47] rocket template had no ProjectileHit; added a damage-free one so its EditProjectiles branch can run: Modernization/rocket", log);
            // The added hit ends with 50 damage, the same value the AK-47 shot carries in
            // WeaponTests.
            Assert.Equal(50f, rocket[0].GetComponent<ProjectileHit>().damage);
            Assert.DoesNotContain("failed", log);
        }
    }
}
