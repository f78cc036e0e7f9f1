/*
 * Checks what spawned units of the mod look like and how they behave over frames. Each move copy
 * must carry the settings of its own index. The conditional range helper must rewrite a move's
 * conditions. Dodges and mounts must cope with missing unit data or seats. Props must be dressed
 * by index with tinted mirrored copies, and rotors must spin. The templates in ULoader.VDic must
 * keep their own values throughout.
 */
using System.Linq;
using Landfall.TABS;
using ModernizationPort;
using UnityEngine;
using Xunit;

namespace Modernization.Tests
{
    public class MoveAndClothesTests
    {
        static GameObject MoveOf(GameObject unit, int index)
        {
            var moves = unit.GetComponent<Unit>().unitBlueprint.objectsToSpawnAsChildren;
            // Finds the clone of move index among the unit's children even when a move is listed
            // more than once. For example, with moves [A, B, A] and index 2, it looks for
            // "A(Clone)" and counts one A before index 2, so it takes the second A clone.
            return unit.transform.Cast<Transform>().Where(c => c.name == moves[index].name + "(Clone)").ElementAt(moves.Take(index).Count(m => m == moves[index])).gameObject;
        }

        [Fact]
        public void EachMoveGetsItsBlockByIndex()
        {
            var all = LoadedGame.SpawnAll(out _);
            // Move index 2 of the Cheytac Intervention is its lie-down move, whose dodge, extra
            // range and second condition all use 600.
            var lie = MoveOf(all[LoadedGame.Blueprint("Cheytac Intervention")][0], 2);
            Assert.Equal(0f, lie.GetComponent<DodgeMove>().minRange);
            Assert.Equal(600f, lie.GetComponent<DodgeMove>().maxRange);
            Assert.Equal(600f, lie.GetComponent<ConditionalEvent>().extraRange);
            Assert.Equal(600f, lie.GetComponent<ConditionalEvent>().events[0].conditions[1].value);
            // The template's own values stay.
            Assert.Equal(10f, ((GameObject)UModLoader.ULoader.VDic["moves"]["Lay_Down"]).GetComponent<DodgeMove>().maxRange);
        }

        [Fact]
        public void ConditionalRangeAimsTileDistancesAtEnemiesAndStopsDelaysWaiting()
        {
            LoadedGame.Ensure();
            var move = Object.Instantiate((GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]).GetComponent<ConditionalEvent>();
            move.extraRange = 3f;
            PortRuntime.SetConditionalRange(move, 25f);
            var conditions = move.events[0].conditions;
            // After SetConditionalRange(move, 25), the extra range of 3 is cleared. The first
            // condition measures 25 to enemy units, and the second measures 1 to the target
            // without waiting for a unit in range.
            Assert.Equal(0f, move.extraRange);
            Assert.Equal((25f, EventCondition.RangeType.EnemyUnits), (conditions[0].value, conditions[0].rangeType));
            Assert.Equal((1f, EventCondition.RangeType.Target), (conditions[1].value, conditions[1].rangeType));
            Assert.False(conditions[1].onlyCountWhenUnitInRange);
        }

        [Fact]
        public void DodgeOfAnOwnedUnitNeedsItsDataAndMovesTheMainRigWithoutAHead()
        {
            LoadedGame.Ensure();
            var unit = LoadedGame.Spawn(LoadedGame.Blueprint("AK-47"))[0].GetComponent<Unit>();
            var dodge = unit.GetComponentInChildren<DodgeMove>();
            var data = unit.data;
            unit.data = null;
            var log = LoadedGame.Capture(() => { dodge.DoMove(null, null, null); dodge.DoMove(null, null, null); });
            // Two calls without unit data leave one skip note, because the diagnostics report each
            // unit and issue only once.
            Assert.Single(log.Split('\n'), l => l.Contains("DodgeMove skipped: unit data or ragdoll holder missing"));
            unit.data = data;

            data.head = null;
            // Without a head, the mod's dodge switches to HeadForward on the main rig and still
            // pushes it, so its velocity is no longer zero.
            dodge.DoMove(null, null, null);
            Assert.Equal(CombatMoveDataInstance.RigidBodyToMove.HeadForward, dodge.moves[0].rigidbodyToMove);
            Assert.Same(data.mainRig, dodge.moves[0].specificRig);
            Assert.NotEqual(Vector3.zero, data.mainRig.velocity);

            // A vanilla unit's dodge runs as the game wrote it.
            var vanilla = LoadedGame.Spawn(LoadedGame.Vanilla("Musketeer"), Team.Blue)[0];
            var own = Object.Instantiate((GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"], vanilla.transform).GetComponent<DodgeMove>();
            Frame.Step();
            vanilla.GetComponent<Unit>().data.head = null;
            // The same dodge prefab under a vanilla unit keeps OnlyMe and throws when the head is
            // missing.
            Assert.Throws<System.NullReferenceException>(() => own.DoMove(null, null, null));
            Assert.Equal(CombatMoveDataInstance.RigidBodyToMove.OnlyMe, own.moves[0].rigidbodyToMove);
        }

        [Fact]
        public void OwnedMountWaitsUntilItsRiderIsSeated()
        {
            LoadedGame.Ensure();
            var rider = LoadedGame.Spawn(LoadedGame.Blueprint("AK-47"))[0];
            var vehicle = LoadedGame.Spawn(LoadedGame.Vanilla("Cannon"), Team.Red, 5f)[0];
            var mount = rider.AddComponent<Mount>();
            var log = LoadedGame.Capture(() => Frame.Step());
            // Before Enter, a frame step only logs that the rider has no seat yet.
            Assert.Contains("[unit: AK-47] Mount.Update deferred: rider has not entered a seat yet", log);

            var seat = vehicle.GetComponentInChildren<MountPos>();
            mount.Enter(seat, vehicle.GetComponent<Unit>().data);
            seat.transform.position += Vector3.up;
            Frame.Step();
            // After Enter, moving the seat up by one unit and stepping a frame puts the rider on
            // the seat's new position.
            Assert.Equal(seat.transform.position, rider.transform.position);
        }

        [Fact]
        public void PropsAreDressedByIndexAndMirrorsTakeTheirColours()
        {
            var all = LoadedGame.SpawnAll(out var log);
            var unit = all[LoadedGame.Blueprint("AK-47")][0];
            var wanted = LoadedGame.Blueprint("AK-47").m_props;
            var props = wanted.Select(w => unit.GetComponentsInChildren<CharacterItem>().Single(p => p.name == w.name + "(Clone)")).ToArray();
            // Dressing ran through all seven prop indices of the AK-47.
            Assert.Equal(7, unit.GetComponent<PortUnitState>().NextPropIndex);
            // Index 0: the helmet model goes on the rig's arm bones, with a note, as the skin has no such bones.
            var helmets = unit.GetComponentsInChildren<PortVisual>().Where(v => v.name == "Militaryhelmet5").ToArray();
            // The skin lacks arm bones with the original names, so the helmet model is placed on
            // both native arm bones and a note is logged.
            Assert.Equal(new[] { "ArmRight", "ArmLeft" }, helmets.Select(h => h.transform.parent.name));
            Assert.Contains("[unit: AK-47] clothing has no Arms bone named as in the original; model attached to the native rig bone: Militaryhelmet5", log);
            // Index 3, the trousers, is tinted, and its mirrored copy on the other leg takes the tint.
            var green = new Color(0.153777f, 0.246198f, 0.16983f);
            var mirrored = props[3].MirroredObjects;
            Assert.Equal(2, mirrored.Length);
            Assert.All(mirrored, m => Assert.Equal(green, m.GetComponentInChildren<Renderer>().sharedMaterial.color));
            // The tint goes only on the unit's copies: the template trousers keep their own
            // colour.
            Assert.NotEqual(green, ((GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"]).GetComponentInChildren<Renderer>().sharedMaterial.color);
        }

        [Fact]
        public void AircraftRotorsSpinEachFrame()
        {
            LoadedGame.Ensure();
            // The helicopter model's art: its rotors, as the bundle would carry them.
            var art = ObviZa.BundlePrefab("Modernization/vehicles/helicopter");
            // Adds a Main_Rotor child to the bundle art if it lacks one, so the spawned helicopter
            // has a rotor to spin.
            if (!art.transform.Find("Main_Rotor")) new GameObject("Main_Rotor").transform.SetParent(art.transform);
            var rotor = LoadedGame.Spawn(LoadedGame.Blueprint("Attack helicopter"))[0].GetComponentInChildren<RotorSpin>();
            Assert.Equal(new Vector3(0f, 360f, 0f), rotor.RotateAxis);
            var before = rotor.transform.localRotation;
            Frame.Step(0.1f);
            // At 360 degrees per second about Y, a step of 0.1 seconds turns the rotor 36 degrees,
            // compared to one decimal place.
            Assert.Equal(36f, Quaternion.Angle(before, rotor.transform.localRotation), 1);
        }
    }
}
