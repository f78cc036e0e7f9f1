/*
 * Checks the content the mod adds to the game. Its factions and units must sit in the content
 * database in a fixed order under one mod ID, and a second registration under an ID already taken
 * must be refused. It also checks resources: sprites, static meshes, bundle objects and models
 * placed on bones. Last, it checks that unit diagnostics are reported once each and stop after a
 * limit. All but the first half of the diagnostics test share the game prepared by
 * LoadedGame.Ensure.
 */
using System;
using System.Linq;
using Landfall.TABS;
using ModernizationPort;
using UModLoader;
using UnityEngine;
using Xunit;

namespace Modernization.Tests
{
    public class ContentTests
    {
        [Fact]
        public void FactionsAndUnitsStandInTheDatabaseUnderStableIds()
        {
            LoadedGame.Ensure();
            var db = LoadedGame.Content.LandfallContentDatabase;
            var factions = ULoader.CreatedFactions;
            // The order is the order of creation: the two displayed factions first, then
            // Subunits2, which stays hidden.
            Assert.Equal(new[] { "Modern", "buildings and maps", "Subunits2" }, factions.Select(f => f.Entity.Name));
            Assert.Equal(new[] { true, true, false }, factions.Select(f => f.m_displayFaction));
            // The created units, read in order, are exactly the factions' units laid end to end,
            // so no unit lies outside a faction.
            Assert.Equal(ULoader.CreatedUnits, factions.SelectMany(f => f.Units));
            foreach (var entity in factions.Cast<IDatabaseEntity>().Concat(ULoader.CreatedUnits))
            {
                // Every created entity shares one mod ID, and loading its GUID through the asset
                // loader gives back the same instance.
                Assert.Equal(1459449901, entity.Entity.GUID.modID);
                Assert.Same(entity, LoadedGame.Content.AssetLoader.LoadAsset<UnityEngine.Object>(entity.Entity.GUID));
                Assert.Equal("Modernization/" + entity.Entity.Name, UFunctions.ModName(entity.Entity));
            }
            // Only the first two factions, hidden Subunits2 left out, need icons on their units;
            // every faction itself needs one.
            Assert.All(factions.Take(2).SelectMany(f => f.Units).Cast<IDatabaseEntity>().Concat(factions), e => Assert.NotNull(e.Entity.SpriteIcon));
            var awp = LoadedGame.Blueprint("AWP");
            Assert.Same(awp, db.GetUnitBlueprint(new DatabaseID(1459449901, 537551164)));
            // These values are the AWP's health, prop count, move count and force cost after
            // loading.
            Assert.Equal((150f, 7, 3, 1000), (awp.health, awp.m_props.Length, awp.objectsToSpawnAsChildren.Length, awp.forceCost));
            // The template keeps its own entity and name.
            Assert.Equal("Musketeer", UFunctions.ModName(LoadedGame.Vanilla("Musketeer").Entity));
            // -1 marks the vanilla template's own ID, which the mod's units built on it leave
            // untouched.
            Assert.Equal(-1, LoadedGame.Vanilla("Musketeer").Entity.GUID.modID);
        }

        [Fact]
        public void RegisteringATakenIdChangesNeitherMap()
        {
            LoadedGame.Ensure();
            var awp = LoadedGame.Blueprint("AWP");
            int before = LoadedGame.Registered();
            // Registering AWP a second time under its own ID throws, and the registered count
            // stays as before.
            Assert.Throws<InvalidOperationException>(() => ULoader.Register(awp, awp, "m_unitBlueprints"));
            Assert.Equal(before, LoadedGame.Registered());
            // Two items of one kind under one name would share their stable ID.
            var copy = UnityEngine.Object.Instantiate(awp);
            // A clone of AWP asking for the unit identity "AWP" would get the same stable ID, so
            // Identity throws.
            Assert.Throws<ArgumentException>(() => ULoader.Identity(copy, "unit", "AWP"));
        }

        [Fact]
        public void ResourcesGiveIconsMeshesBundleObjectsAndBoneAttachments()
        {
            LoadedGame.Ensure();
            var icon = ObviZa.GetSprite("Modernization/ak47");
            Assert.Equal((1, 1), (icon.texture.width, icon.texture.height));
            // The short key gives the same sprite instance as the prefixed key, while an unknown
            // key throws instead of giving null.
            Assert.Same(icon, ObviZa.GetSprite("ak47"));
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => ObviZa.GetSprite("Modernization/nothing"));

            var host = new GameObject("Host", typeof(MeshRenderer));
            host.SetStaticMesh("Modernization/heavybullet", 2f, null, Vector3.up, "Bullet");
            var mesh = host.transform.Find("Bullet");
            Assert.Equal("Modernization/heavybullet", mesh.GetComponent<MeshFilter>().sharedMesh.name);
            Assert.Equal(Vector3.up, mesh.localPosition);
            // The host's own renderer is switched off once the static mesh sits on the child named
            // Bullet.
            Assert.False(host.GetComponent<MeshRenderer>().enabled);

            var gun = host.SetBundleObject("Modernization/guns/Ak-47", 1f);
            Assert.NotNull(gun.GetComponent<PortVisual>());
            var log = LoadedGame.Capture(() => Assert.Null(host.SetBundleObject("Modernization/guns/NoSuchGun", 1f)));
            // A missing bundle key gives null and logs the key without its Modernization/ prefix,
            // followed by a list of what the bundle holds.
            Assert.Contains("Bundle object with key 'guns/NoSuchGun' couldn't be found (bundle has: assets/ak-47.prefab", log);

            // A skin whose bones carry the original names takes the model on those bones; Left keeps the first.
            var boots = UnityEngine.Object.Instantiate((GameObject)ULoader.VDic["clothes"]["executioner_Boots001"]);
            ObviZa.SetBundleObjectToBone(boots, "Modernization/clothes/Militaryvest2", 1f, null, null, "Vest", UnitRig.GearType.Foot, UnitRig.EquipType.Left);
            // With EquipType.Left, a single copy of the model goes to the foot bone named
            // M_Foot_Right.
            Assert.Equal(new[] { "M_Foot_Right" }, boots.GetComponentsInChildren<PortVisual>().Select(v => v.transform.parent.name));
        }

        [Fact]
        public void DiagnosticsNoteEachUnitAndIssueOnceUpToTheGatesLimit()
        {
            // The gate admits at most two distinct unit-and-issue pairs. A then issue comes
            // through with its detail, and a second A then issue is dropped even though its detail
            // differs. A null unit is shown as "?" and counts as the second pair. The third pair,
            // B, gets the suppression notice, and after that everything gives null.
            var gate = new DiagnosticGate(2);
            Assert.Equal("[unit: A] issue: one", gate.Admit("A", "issue", "one"));
            Assert.Null(gate.Admit("A", "issue", "two"));
            Assert.Equal("[unit: ?] issue", gate.Admit(null, "issue", null));
            Assert.Equal("Further unit diagnostics suppressed after 2 distinct reports.", gate.Admit("B", "issue", null));
            Assert.Null(gate.Admit("C", "issue", null));

            LoadedGame.Ensure();
            var unit = LoadedGame.Spawn(LoadedGame.Blueprint("AWP"))[0].GetComponent<Unit>();
            var log = LoadedGame.Capture(() => { PortDiagnostics.Info(unit, "test note", "x"); PortDiagnostics.Info(unit, "test note", "y"); });
            // The same unit and note logged twice leave a single line, and only the first detail,
            // x, is kept.
            Assert.Equal("[Info   :Modernization] [unit: AWP] test note: x" + Environment.NewLine, log);
        }
    }
}
