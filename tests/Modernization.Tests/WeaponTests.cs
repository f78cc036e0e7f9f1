/*
 * Tests weapon edits on spawned units: magazine values, sounds, visuals and private projectile
 * copies on the port's guns, while vanilla templates and weapons stay unchanged. The tests also
 * fire every ranged weapon and follow a shot until it hits the ground, play shoot effects, check
 * starting ammo and reload, and check shield reflection. Gun takes the first RangeWeapon under the
 * first spawned object, which is the unit itself.
 */
using System.Linq;
using Landfall.TABS;
using ModernizationPort;
using UnityEngine;
using Xunit;

namespace Modernization.Tests
{
    public class WeaponTests
    {
        static RangeWeapon Gun(GameObject[] spawned) { return spawned[0].GetComponentInChildren<RangeWeapon>(); }

        [Fact]
        public void OwnedWeaponsGetTheirEditsAndVanillaWeaponsStayUntouched()
        {
            var all = LoadedGame.SpawnAll(out _);
            var ak = Gun(all[LoadedGame.Blueprint("AK-47")]);
            var magazine = ak.GetComponent<LegacyMagazine>();
            // The AK-47 magazine holds 30 rounds, reloads in 3.5 and fires every 0.1.
            Assert.Equal(30, magazine.Capacity);
            Assert.Equal(3.5f, magazine.ReloadSeconds);
            Assert.Equal(0.1f, magazine.ShotInterval);
            Assert.Equal("Modernization/ak47", ak.SoundRef);
            Assert.NotNull(ak.GetComponent<MuzzleFlash>());
            Assert.Contains(ak.GetComponentsInChildren<PortVisual>(), v => v.name == "/guns/Ak-47");
            // The AK-47's block points it at the template's pooled projectile; it fires a private copy.
            var copies = ak.GetComponentInParent<Unit>().GetComponent<PortUnitState>().ProjectilePrefabs;
            // The gun's projectile is one of the unit's own prefab copies and carries no
            // PooledProjectile anywhere in its children.
            Assert.Contains(ak.ObjectToSpawn, copies);
            Assert.Null(ak.ObjectToSpawn.GetComponentInChildren<PooledProjectile>(true));

            // The flamethrower's sounds lie in the category the plug-in registers.
            var flamer = Gun(all[LoadedGame.Blueprint("Flamethrower")]);
            // A non-null result from PlaySoundEffect shows the flamer's sound ref resolves, and
            // the pooled Flamethrow object uses the same ref.
            Assert.NotNull(ServiceLocator.GetService<SoundPlayer>().PlaySoundEffect(flamer.SoundRef, 1f, Vector3.zero, SoundEffectVariations.MaterialType.Default));
            Assert.Equal(flamer.SoundRef, UModLoader.UPool.MyPool.GetObject("Flamethrow").GetComponent<PlaySoundEffect>().SoundRef);

            var musket = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
            var vanilla = Gun(LoadedGame.Spawn(LoadedGame.Vanilla("Musketeer"), Team.Blue));
            // The vanilla Musketeer gets no magazine and still fires the musket template's own
            // projectile, which keeps its PooledProjectile.
            Assert.Null(vanilla.GetComponent<LegacyMagazine>());
            Assert.Same(musket.GetComponent<RangeWeapon>().ObjectToSpawn, vanilla.ObjectToSpawn);
            // The template itself carries no PortVisual, including inactive children.
            Assert.Empty(musket.GetComponentsInChildren<PortVisual>(true));
            Assert.NotNull(vanilla.ObjectToSpawn.GetComponent<PooledProjectile>());
            // The grenade throwers dress private copies of the rounds they take from templates.
            foreach (var thrower in new[] { "Bomb_Throw", "BoulderThrow" })
                Assert.Empty(((GameObject)UModLoader.ULoader.VDic["weapons"][thrower]).GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentsInChildren<PortVisual>(true));

            // Each possession camera sits on its gun, wherever the unit stands.
            var cameras = all.Values.SelectMany(s => s[0].GetComponentsInChildren<PossesionCamera>()).Where(c => c.GetComponentInParent<Weapon>()).ToArray();
            // Only cameras under a Weapon are checked, and each must lie within 0.5 of its parent.
            Assert.NotEmpty(cameras);
            Assert.All(cameras, c => Assert.InRange(Vector3.Distance(c.transform.position, c.transform.parent.position), 0f, 0.5f));
        }

        [Fact]
        public void EveryRangedUnitFiresThroughEditProjectiles()
        {
            var all = LoadedGame.SpawnAll(out _);
            var enemy = LoadedGame.Spawn(LoadedGame.Vanilla("Musketeer"), Team.Blue, -50f)[0].GetComponent<Unit>();
            GameObject[] akShot = null;
            var log = LoadedGame.Capture(() =>
            {
                // Every RangeWeapon of every spawned object fires at the blue enemy inside one
                // captured log, and each projectile must carry a PortProjectile.
                foreach (var pair in all)
                    foreach (var gun in pair.Value.SelectMany(s => s.GetComponentsInChildren<RangeWeapon>()))
                    {
                        var shot = gun.Attack(enemy);
                        Assert.All(shot, p => Assert.NotNull(p.GetComponent<PortProjectile>()));
                        if (pair.Key == LoadedGame.Blueprint("AK-47")) akShot = shot;
                    }
            });
            Assert.DoesNotContain("failed", log);
            // The AK-47 shot carries the red team, the enemy as target, 50 damage, no pooled part
            // and the heavybullet mesh.
            Assert.Equal(Team.Red, akShot[0].GetComponent<TeamHolder>().team);
            Assert.Same(enemy, akShot[0].GetComponent<TeamHolder>().target);
            Assert.Equal(50f, akShot[0].GetComponent<ProjectileHit>().damage);
            Assert.Null(akShot[0].GetComponentInChildren<PooledProjectile>(true));
            Assert.Contains(akShot[0].GetComponentsInChildren<MeshFilter>(), m => m.sharedMesh.name == "Modernization/heavybullet");
            // The projectile flies until it reaches the ground, where its hit is done.
            for (int i = 0; i < 600 && !akShot[0].GetComponent<ProjectileHit>().done; i++) Frame.Step();
            // The loop allows up to 600 steps; the shot must finish at height 0.
            Assert.True(akShot[0].GetComponent<ProjectileHit>().done);
            Assert.Equal(0f, akShot[0].transform.position.y);
        }

        [Fact]
        public void ShootEffectsPlayOnEachShot()
        {
            LoadedGame.Ensure();
            // The gun model's art: its effects, as the bundle would carry them.
            var art = ObviZa.BundlePrefab("Modernization/guns/Shotgun1 (2)");
            // Missing effect children are added to the bundle art before the spawn, so the spawned
            // Remington picks them up.
            foreach (var name in new[] { "MuzzleFlash", "Bullet_Shell_FX", "Smoke", "Flame", "Particles" })
                if (!art.transform.Find(name)) new GameObject(name, typeof(ParticleSystem)).transform.SetParent(art.transform);
            var gun = Gun(LoadedGame.Spawn(LoadedGame.Blueprint("Remington")));
            Assert.Equal(5, new[] { typeof(MuzzleFlash), typeof(BulletCase2), typeof(Smoke), typeof(Flame), typeof(Particles) }.Count(t => gun.GetComponent(t)));
            gun.Attack(null);
            gun.Attack(null);
            // Only particle systems named after art children are counted, and two attacks must
            // play each of them twice.
            var effects = gun.GetComponentsInChildren<ParticleSystem>().Where(p => art.transform.Find(p.name)).ToArray();
            Assert.Equal(5, effects.Length);
            Assert.All(effects, p => Assert.Equal(2, p.timesPlayed));
        }

        [Fact]
        public void StartingAmmoReplacesTheGamesAndReloadPlaysTheMagazineSound()
        {
            LoadedGame.Ensure();
            var spawned = LoadedGame.Blueprint("AK-47").Spawn(Vector3.zero, Quaternion.identity, Team.Red);
            var gun = Gun(spawned);
            // Set before the first step, so 2 replaces the game's starting ammo.
            LegacyMagazine.For(gun).InitialAmmo = 2;
            Frame.Step();
            Assert.Equal(2, gun.Ammo);
            var log = LoadedGame.Capture(() => { gun.Attack(null); gun.Attack(null); });
            // Two shots empty the 2 rounds, and the ammo then reads the full capacity of 30 with
            // the reload sound logged.
            Assert.Equal(30, gun.Ammo);
            Assert.Contains("Sound played: Modernization/reloadsound", log);
        }

        [Fact]
        public void ShieldTurnsAProjectileBackAndSpawnsItsSlice()
        {
            var all = LoadedGame.SpawnAll(out _);
            var shield = all[LoadedGame.Blueprint("Blitz shield")][0].GetComponentInChildren<SurfaceReflectCustom12>();
            Assert.Equal("Modernization/Small Calliber Bullet hit", shield.sliceEffect.name);
            // A bare projectile moving at 100 along z, placed off the hit point.
            var projectile = new GameObject("Bullet", typeof(MoveTransform), typeof(RaycastTrail));
            projectile.GetComponent<MoveTransform>().velocity = new Vector3(0f, 0f, 100f);
            projectile.transform.position = new Vector3(5f, 0f, 0f);
            int Slices() { return Resources.FindObjectsOfTypeAll<Explosion>().Count(e => e.name == "Modernization/Small Calliber Bullet hit(Clone)"); }
            int before = Slices();
            Assert.True(shield.DoEffect(new HitData { point = Vector3.one }, projectile));
            var velocity = projectile.GetComponent<MoveTransform>().velocity.z;
            // The effect returns true and turns the velocity back into the range -100 to -10, sets
            // 2 ignored trail frames and adds one slice.
            Assert.InRange(velocity, -100f, -10f);
            Assert.Equal(2, projectile.GetComponent<RaycastTrail>().ignoredFrames);
            Assert.Equal(before + 1, Slices());
            // The slice faces the way the projectile travelled.
            Assert.All(Resources.FindObjectsOfTypeAll<Explosion>().Where(e => e.name == "Modernization/Small Calliber Bullet hit(Clone)"), e => Assert.Equal(projectile.transform.forward, e.transform.forward));

            shield.enabled = false;
            // A disabled shield returns false and leaves the velocity and the slice count as they
            // were.
            Assert.False(shield.DoEffect(new HitData(), projectile));
            Assert.Equal(velocity, projectile.GetComponent<MoveTransform>().velocity.z);
            Assert.Equal(before + 1, Slices());
        }
    }
}
