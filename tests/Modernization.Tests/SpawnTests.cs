/*
 * Tests units spawned through LoadedGame.SpawnAll, which maps each blueprint to its spawned
 * objects (the unit first, then riders) and returns a log. The checks cover per-unit entity
 * copies, the after-spawn flag and its effect running once, structure health, and tank crews
 * mounted on seats of a base private to the port.
 */
using System.Linq;
using Landfall.TABS;
using ModernizationPort;
using UnityEngine;
using Xunit;

namespace Modernization.Tests
{
    public class SpawnTests
    {
        [Fact]
        public void EveryUnitSpawnsWithItsOwnEntityAndItsAfterSpawnSetupOnce()
        {
            var all = LoadedGame.SpawnAll(out var log);
            Assert.DoesNotContain("failed", log);
            foreach (var pair in all)
            {
                var unit = pair.Value[0].GetComponent<Unit>();
                // Each unit gets its own Entity instance that still carries the blueprint's GUID.
                Assert.NotSame(pair.Key.Entity, unit.Entity);
                Assert.Equal(pair.Key.Entity.GUID, unit.Entity.GUID);
                Assert.True(unit.GetComponent<PortUnitState>().AfterSpawnConfigured);
            }
            // The F16's after-spawn setup multiplies its seat's joint strength; a second Start leaves it.
            var f16 = all[LoadedGame.Blueprint("F16")][0];
            var seat = f16.GetComponentInChildren<MountPos>();
            Assert.Equal(100f, seat.jointStrength);
            // Calls the private Start by reflection to run it a second time; the strength staying
            // at 100 shows the multiplication is not applied again.
            typeof(Unit).GetMethod("Start", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f16.GetComponent<Unit>(), null);
            Assert.Equal(100f, seat.jointStrength);
        }

        [Fact]
        public void IndestructibleStructuresAreInvulnerableWithFiniteHealth()
        {
            var all = LoadedGame.SpawnAll(out _);
            var sandbags = LoadedGame.Blueprint("Sandbags");
            // The blueprint keeps infinite health, while the spawned unit gets the finite
            // StructureHealth and an invulnerable health handler.
            Assert.True(float.IsPositiveInfinity(sandbags.health));
            var data = all[sandbags][0].GetComponent<Unit>().data;
            Assert.True(data.healthHandler.Invulnerable);
            Assert.Equal(RuntimeCompatibilityRules.StructureHealth, data.health);
            Assert.Equal(RuntimeCompatibilityRules.StructureHealth, data.maxHealth);
        }

        [Fact]
        public void TankSpawnsWithItsCrewOnSeatsOfAPrivateBase()
        {
            var all = LoadedGame.SpawnAll(out _);
            var tank = LoadedGame.Blueprint("Tank");
            Assert.NotSame(LoadedGame.Vanilla("Tank").UnitBase, tank.UnitBase);
            // The port's tank uses its own base, so the vanilla base keeps its 2 seats.
            Assert.Equal(2, LoadedGame.Vanilla("Tank").UnitBase.GetComponentsInChildren<MountPos>().Length);
            var spawned = all[tank];
            // Riders follow the unit at index 0 in the order of UnitRiders.
            Assert.Equal(tank.UnitRiders.Select(r => r.Entity.Name), spawned.Skip(1).Select(r => r.GetComponent<Unit>().unitBlueprint.Entity.Name));
            var seats = spawned[0].GetComponentsInChildren<MountPos>();
            foreach (var rider in spawned.Skip(1))
            {
                var mount = rider.GetComponent<Mount>();
                Assert.True(mount.IsMounted);
                Assert.Contains(mount.Seat, seats);
                // Each rider sits exactly at the position of a seat from the tank's own base.
                Assert.Equal(mount.Seat.transform.position, rider.transform.position);
            }
        }
    }
}
