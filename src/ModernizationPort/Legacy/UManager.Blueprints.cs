/*
 * Rewrites this mod's unit blueprints in place, setting their stats, equipment, riders, sound
 * references and icons through a long run of hard-coded cases keyed on unit names. EditBlueprint
 * tests every condition in turn for every call, because the cases are separate if statements with
 * no else and no early return. A blueprint whose name matches none of them comes back unchanged,
 * and one that matches two gets both sets of writes. Weapon, clothing and move prefabs come from
 * the shared VDic tables, other blueprints of this mod come from MDic under the key AssemName()
 * returns, and template values come from LegacyTemplates, FlintlockTemplate and
 * RocketLauncherTemplate. Rider lists and sound references go on the record LegacyBlueprint.For
 * returns for the unit, not on the UnitBlueprint itself.
 */
using Landfall.TABS;
using UnityEngine;
using System.Collections.Generic;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Called once per blueprint and returns nothing; it works only through writes to unit,
        /// unit.Entity and the LegacyBlueprint record for unit. Two kinds of test pick a case: most
        /// compare ModName(unit.Entity) with ModNamify applied to a literal, and some compare
        /// unit.Entity.Name with a literal directly. A new case should use the same kind of test as
        /// similar units, because the helpers decide what counts as a match. Inside a case, all
        /// writes are plain field stores, so their order matters only where a field is written
        /// twice.
        /// </summary>
        public void EditBlueprint(UnitBlueprint unit, Dictionary<string, Dictionary<string, object>> dict, LandfallUnitDatabase db)
        {
            // Stationary unarmed case: speed multiplier 0, both hands null, balance 500000, size
            // 0.1 and cost 1. The Claymore and AT-mine cases below use this same layout but hold a
            // shield and cost 200.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Rain"))
            {
                unit.health = 500;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.holdinigWithTwoHands = true;
                // new GameObject[1] gives an array of Length 1 whose only slot is null, not an
                // empty array. Code that reads m_props sees one entry, unlike the Length 0 arrays
                // the medic and artillery cases build with new List<GameObject>().ToArray().
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 0;
                unit.balanceMultiplier = 500000f;
                unit.sizeMultiplier = 0.1f;
                unit.massMultiplier = 1;
                // Marks this unit as excluded from the win condition; most riders and static
                // objects further down set the same flag to true.
                unit.excludeFromWinCondition = true;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.forceCost = 1;
                // The icon path is the directory field plus a fixed suffix. Several unrelated
                // cases share "/modern", "/Lieutenant", "/p90", "/artillery" or "/sandbags", so
                // replacing one of those sprites changes the icon of every case that names it.
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/modern");
            }
            // Same stationary profile as Rain, except that the right hand holds the tower shield
            // prefab and the cost is 200 instead of 1.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Claymore"))
            {
                unit.health = 500;
                // The VDic lookup runs only when a Claymore blueprint reaches this line, so a
                // wrong "Shield_Tower" key shows up only then, not when the mod loads.
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Shield_Tower"];
                unit.LeftWeapon = null;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 0;
                unit.balanceMultiplier = 500000f;
                unit.sizeMultiplier = 0.1f;
                unit.massMultiplier = 1;
                unit.excludeFromWinCondition = true;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.forceCost = 200;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/modern");
            }
            // Writes the same values as the Claymore case, tower shield and cost 200 included.
            // Only the order of massMultiplier and sizeMultiplier differs, and that has no effect
            // because both are independent field stores.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AT-mine"))
            {
                unit.health = 500;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Shield_Tower"];
                unit.LeftWeapon = null;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 0;
                unit.balanceMultiplier = 500000f;
                unit.massMultiplier = 1;
                unit.sizeMultiplier = 0.1f;
                unit.excludeFromWinCondition = true;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.forceCost = 200;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/modern");
            }
            // First infantry case: normal size, speed 1.25, 150 health, a seven-piece outfit,
            // three child moves and a Musket. The size bounds give a range of about 0.00001.
            // 1.0000001f is stored as the nearest float, about 1.00000012, and 1.00001f is stored
            // as about 1.00001, so any value between them reads 1.0000 to four decimal places.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AWP"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                // The outfit is seven clothing prefabs from VDic["clothes"]. Most infantry cases
                // repeat the same seven keys in the same order, so renaming one clothing key means
                // changing every copy.
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                // Child objects come from the "moves" table. The third entry is what usually tells
                // infantry types apart: Lay_Down here and in the Lieutenant, M249 and Cheytac
                // cases, Fencer_Dodge in many of the others.
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Lay_Down"]
                };
                // Health and cost come late in the block, but no write here depends on an earlier
                // one, so moving lines inside a case changes nothing unless a field is written
                // twice.
                unit.health = 150;
                unit.forceCost = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                // The right hand gets the shared Musket prefab, as in most firearm cases, which
                // differ mainly in stats and icon. LeftWeapon is not assigned in this case, so
                // whatever the blueprint already held stays.
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/awp");
            }
            // Heavy slow unit: 15000 health, cost 10000, speed 0.25 and animation speed 0.15. Its
            // three riders are other blueprints of this mod looked up by name in MDic while the
            // Tank is being edited, so those names must already be in MDic under the AssemName()
            // key at that point.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank"))
            {
                unit.health = 15000;
                unit.forceCost = 10000;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Chukonu_Walk"]
                };
                unit.movementSpeedMuiltiplier = 0.25f;
                unit.animationMultiplier = 0.15f;
                // Riders are stored on the LegacyBlueprint record for the unit, not on the
                // UnitBlueprint. The array keeps the order given here: Battlefield Medic, then
                // FN-Scar, then M249.
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Battlefield Medic"],
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["FN-Scar"],
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["M249"]
                };
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/tank");
            }
            // Matched on the raw Entity.Name instead of ModName and ModNamify, so only the exact
            // stored string "Pac3" selects this case. It carries Bringer2 and Vehicle1, takes base
            // 12 from LegacyTemplates, triples its size and is set to count toward the win
            // condition.
            if (unit.Entity.Name == "Pac3")
            {
                unit.balanceMultiplier = 10000;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Bringer2"],
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Vehicle1"],
                };
                unit.forceCost = 15000;
                // UnitBase is replaced by the base LegacyTemplates returns for index 12. The
                // Missile Launcher uses the same index, and the transport helicopter, F16 and
                // attack helicopter use 13.
                unit.UnitBase = LegacyTemplates.Base(12);
                unit.sizeMultiplier = 3;
                // Written as false here, while many riders set the same flag to true.
                unit.excludeFromWinCondition = false;
                unit.health = 10050;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Unarmed two-handed unit with the standard outfit, 200 health, balance 5000 and cost
            // 50; the Missile Launcher lists it as a rider. Both hands are null and the children
            // array is a single null slot, so it brings no weapon and no move of its own.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Bringer"))
            {
                unit.health = 200;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.balanceMultiplier = 5000;
                // Minimum and maximum both 1 give a size range of zero width, tighter than the
                // 1.0000001 to 1.00001 pair the infantry cases use.
                unit.maxSizeRandom = 1;
                unit.minSizeRandom = 1;
                unit.holdinigWithTwoHands = true;
                unit.forceCost = 50;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Same layout as Pac3 at half its cost and health (5000 and 5050 against 15000 and
            // 10050), with Bringer and Vehicle2 as riders, base 12 and triple size.
            if (unit.Entity.Name == "Missile Launcher")
            {
                unit.balanceMultiplier = 10000;
                // Bringer is looked up here by the plain key "Bringer". Its own case further down
                // is chosen by ModNamify("Bringer"), so the MDic key and the case test use
                // different name forms.
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Bringer"],
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Vehicle2"]
                };
                unit.forceCost = 5000;
                unit.UnitBase = LegacyTemplates.Base(12);
                unit.sizeMultiplier = 3;
                unit.excludeFromWinCondition = false;
                unit.health = 5050;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Tests the same name as the earlier Bringer case and writes identical values, so a
            // Bringer blueprint passes through both blocks. Because this block runs later, any
            // value changed only in the earlier block is overwritten here.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Bringer"))
            {
                unit.health = 200;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.balanceMultiplier = 5000;
                unit.maxSizeRandom = 1;
                unit.minSizeRandom = 1;
                unit.holdinigWithTwoHands = true;
                unit.forceCost = 50;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Same values as the Bringer cases under a separate name; Pac3 lists this blueprint as
            // a rider.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Bringer2"))
            {
                unit.health = 200;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.balanceMultiplier = 5000;
                unit.maxSizeRandom = 1;
                unit.minSizeRandom = 1;
                unit.holdinigWithTwoHands = true;
                unit.forceCost = 50;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Stationary unarmed rider with 2550 health, a single belt as its outfit, speed 0 and
            // exclusion from the win condition; Pac3 carries it.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Vehicle1"))
            {
                unit.health = 2550;
                // A one-element array holding a real prefab, unlike the one-null-slot arrays used
                // elsewhere for units that get no props.
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt001"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.excludeFromWinCondition = true;
                unit.balanceMultiplier = 5000;
                unit.movementSpeedMuiltiplier = 0;
                unit.maxSizeRandom = 1;
                unit.minSizeRandom = 1;
                unit.holdinigWithTwoHands = true;
                unit.forceCost = 50;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Matches Vehicle1 in every field under another name; the Missile Launcher carries
            // this one.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Vehicle2"))
            {
                unit.health = 2550;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt001"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.excludeFromWinCondition = true;
                unit.balanceMultiplier = 5000;
                unit.movementSpeedMuiltiplier = 0;
                unit.maxSizeRandom = 1;
                unit.minSizeRandom = 1;
                unit.holdinigWithTwoHands = true;
                unit.forceCost = 50;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // 10000 health, no weapons, one belt prop and the infantry size bounds. Like Tank
            // rider 2, it keeps speed 1.25 and mass 1, while most other tank riders set both to 0.
            // No case in this method lists Tank rider 1 as a rider.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 1"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt001"]
};
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 10000;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Middle link of a rider chain: the F16 carries Tank rider 4, Tank rider 4 carries
            // this blueprint, and this blueprint carries Tank rider 11, each found by name in
            // MDic. Speed 0 and mass 0 with balance 10000 keep it from moving on its own, and its
            // right hand throws spears.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 10"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 11"]
                };
                // False here, while every other tank rider case sets holdinigWithTwoHands to true.
                unit.holdinigWithTwoHands = false;
                unit.movementSpeedMuiltiplier = 0;
                // Mass multiplier 0, the value most chained riders in this method also use.
                unit.massMultiplier = 0;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 6500;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.balanceMultiplier = 10000;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Thrown_Spear"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // End of two chains: Tank rider 10 and Tank rider 5 both list it as their rider. It
            // has 5500 health, a Musket, speed 1.25, balance 1000 and mass 0.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 11"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 5500;
                unit.forceCost = 1250;
                unit.balanceMultiplier = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 0;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // The only tank rider case that sets a VocalRef, the tank engine sound. It assigns
            // neither m_props nor objectsToSpawnAsChildren, so both keep what the blueprint
            // already had.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 2"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                unit.removeCloseRangeMiss = true;
                unit.holdinigWithTwoHands = true;
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.health = 12000;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                // VocalRef is a string on the LegacyBlueprint record. Every sound set in this
                // method uses the "Modernization/..." form: tankengine, planesound, planesoundfast
                // and attackhelicopter.
                LegacyBlueprint.For(unit).VocalRef = "Modernization/tankengine";
                unit.massMultiplier = 1;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Same values as Tank rider 11 except health, which is 4500 instead of 5500.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 3"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 4500;
                unit.forceCost = 1250;
                unit.balanceMultiplier = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 0;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Standard rifleman with two changes from AWP: ArmLimitMultiplier 2 and Fencer_Dodge
            // instead of Lay_Down, at cost 900 instead of 1000.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("P90"))
            {
                unit.sizeMultiplier = 1;
                // Only this case and AK-47 (5) change ArmLimitMultiplier among the infantry; the
                // artillery pair sets it to 1.
                unit.ArmLimitMultiplier = 2;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
                };
                unit.health = 150;
                unit.forceCost = 900;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Copies P90 except ArmLimitMultiplier, which is not assigned, so the paratrooper
            // keeps the blueprint's own value. Paratrooper variants are separate cases keyed on
            // their full names, so changing a base unit does not change its variant.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("P90(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
                };
                unit.health = 150;
                unit.forceCost = 900;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Matched on the raw Entity.Name. Both hands hold PriestStaff and targeting is taken
            // from template blueprint 17. The Tank lists this blueprint as a rider under the same
            // name.
            if (unit.Entity.Name == "Battlefield Medic")
            {
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["PriestStaff"];
                unit.LeftWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["PriestStaff"];
                unit.balanceMultiplier = 10;
                unit.forceCost = 500;
                // Only the TargetingComponent of template 17 is taken; no other field of the medic
                // comes from that template.
                unit.TargetingComponent = LegacyTemplates.Blueprint(17).TargetingComponent;
                unit.holdinigWithTwoHands = false;
                // new List<GameObject>().ToArray() returns an array of Length 0, the same result
                // as new GameObject[0], so the medic has no child objects at all, not one null
                // slot.
                unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.health = 350;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/medic");
            }
            // Same values as Battlefield Medic under the paratrooper name, also matched on the raw
            // Entity.Name.
            if (unit.Entity.Name == "Battlefield Medic(Paratrooper)")
            {
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["PriestStaff"];
                unit.LeftWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["PriestStaff"];
                unit.balanceMultiplier = 10;
                unit.forceCost = 500;
                unit.TargetingComponent = LegacyTemplates.Blueprint(17).TargetingComponent;
                unit.holdinigWithTwoHands = false;
                unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.health = 350;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/medic");
            }
            // The right hand throws Thrower_WheelBarrowApple and the left takes the
            // FlintlockTemplate() result. Its children add Chukonu_Walk after the usual head
            // armor, torso armor and Fencer_Dodge, four entries in all, at speed 1.35, step 1.15
            // and cost 500.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Grenade thrower"))
            {
                unit.sizeMultiplier = 1;
                unit.holdinigWithTwoHands = false;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.35f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Chukonu_Walk"]
};
                unit.health = 150;
                unit.forceCost = 500;
                unit.stepMultiplier = 1.15f;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Thrower_WheelBarrowApple"];
                // FlintlockTemplate() comes first, and the Musket prefab is used only when it
                // returns null. ?? tests for a plain C# null, so a Unity object that has been
                // destroyed but is still referenced passes through without the fallback.
                unit.LeftWeapon = FlintlockTemplate() ?? (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/grenade");
            }
            // Same kit as Grenade thrower, but with only the two barrel-armor children and cost
            // 1000 instead of 500.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Smoke Grenade thrower"))
            {
                unit.sizeMultiplier = 1;
                unit.holdinigWithTwoHands = false;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.35f;
                // The comma after the last element is legal C# and adds no slot, so this array has
                // Length 2.
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
};
                unit.health = 150;
                unit.forceCost = 1000;
                unit.stepMultiplier = 1.15f;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Thrower_WheelBarrowApple"];
                unit.LeftWeapon = FlintlockTemplate() ?? (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/grenade");
            }
            // The right hand takes whatever RocketLauncherTemplate() returns, with no ?? fallback
            // unlike the grenade throwers, so a null result is stored as is. LeftWeapon is not
            // assigned and keeps its previous value.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("RPG"))
            {
                unit.sizeMultiplier = 1;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.35f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
};
                unit.health = 150;
                unit.forceCost = 1500;
                unit.stepMultiplier = 1.15f;
                unit.massMultiplier = 1;
                unit.RightWeapon = RocketLauncherTemplate();
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/rocketlauncher");
            }
            // Same body as RPG at cost 5000, holding a Musket instead of the template launcher.
            // removeCloseRangeMiss is not assigned in this case. It shares the "/rocketlauncher"
            // icon with RPG.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Javelin Missile Launcher"))
            {
                unit.sizeMultiplier = 1;
                unit.holdinigWithTwoHands = true;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.35f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
};
                unit.health = 150;
                unit.forceCost = 5000;
                unit.stepMultiplier = 1.15f;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/rocketlauncher");
            }
            // RPG stats with a two-handed Chukonu, cost 3000 and its own icon.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Grenade Launcher"))
            {
                unit.sizeMultiplier = 1;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.35f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
};
                unit.health = 150;
                unit.forceCost = 3000;
                unit.stepMultiplier = 1.15f;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/grenadelauncher");
            }
            // Matched on the raw Entity.Name. Carries the Artillery blueprint as its only rider,
            // with turnSpeed 100, balance 10000 and cost 7000.
            if (unit.Entity.Name == "Artillery-strike caller")
            {
                // The right hand uses the same FlintlockTemplate-or-Musket rule as the grenade
                // throwers, while the left always gets the Musket prefab.
                unit.RightWeapon = FlintlockTemplate() ?? (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.LeftWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.ArmLimitMultiplier = 1;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Artillery"]
                };
                unit.sizeMultiplier = 1;
                unit.turnSpeed = 100;
                unit.balanceMultiplier = 10000;
                unit.holdinigWithTwoHands = false;
                unit.removeCloseRangeMiss = true;
                unit.movementSpeedMuiltiplier = 1;
                unit.forceCost = 7000;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.health = 150;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/artillery");
            }
            // The rider of the Artillery-strike caller: speed 0, mass 0, excluded from the win
            // condition, with a Chukonu in the right hand. Its cost of 2350 is set here and does
            // not depend on the caller's 7000.
            if (unit.Entity.Name == "Artillery")
            {
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.LeftWeapon = null;
                unit.ArmLimitMultiplier = 1;
                unit.massMultiplier = 0;
                unit.excludeFromWinCondition = true;
                unit.turnSpeed = 100;
                unit.movementSpeedMuiltiplier = 0;
                unit.balanceMultiplier = 10000;
                unit.holdinigWithTwoHands = false;
                unit.forceCost = 2350;
                // The children become a zero-length array while the props, two lines down, become
                // a single null slot; these are two different empty shapes in the same case.
                unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
                unit.m_props = new GameObject[1];
                unit.health = 250;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/artillery");
            }
            // Musket rifleman with balance 1000 and cost 7000 who carries Reinforcer21. Its child
            // moves and outfit match the AWP case.
            if (unit.Entity.Name == "Lieutenant")
            {
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.LeftWeapon = null;
                unit.balanceMultiplier = 1000;
                unit.forceCost = 7000;
                unit.removeCloseRangeMiss = true;
                // Looked up by name in MDic while the Lieutenant is edited, so "Reinforcer21" must
                // already be in MDic then.
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Reinforcer21"]
                };
                unit.holdinigWithTwoHands = true;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                (GameObject)UModLoader.ULoader.VDic["moves"]["Lay_Down"]
                };
                unit.m_props = new GameObject[]
                {
                (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.health = 350;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Rider for Lieutenant: spear thrower with mass 0, excluded from the win condition,
            // 350 health and cost 3750. Reinforcer20 further down has exactly the same values
            // under another name.
            if (unit.Entity.Name == "Reinforcer21")
            {
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Thrown_Spear"];
                unit.LeftWeapon = null;
                unit.balanceMultiplier = 10;
                unit.forceCost = 3750;
                unit.massMultiplier = 0;
                unit.excludeFromWinCondition = true;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[1];
                unit.health = 350;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Matched on the raw Entity.Name. Unarmed flyer with speed 2.25, animation speed 0.01
            // and balance -1000. Only this case and Transport helicopter set a negative balance
            // value. It carries Reinforcer20 and uses the plane sound.
            if (unit.Entity.Name == "Transport plane")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.animationMultiplier = 0.01f;
                unit.balanceMultiplier = -1000;
                unit.massMultiplier = 1;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Reinforcer20"]
                };
                unit.maxSizeRandom = 1.01f;
                unit.minSizeRandom = 1f;
                unit.excludeFromWinCondition = true;
                // m_props is set to null and then replaced two lines down, so only the one-belt
                // array remains when the block ends.
                unit.m_props = null;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[]{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                // This array has Length 2, with Wings in both slots; the helicopter and jet cases
                // each list Wings once.
                unit.objectsToSpawnAsChildren = new GameObject[] {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"]
                };
                unit.movementSpeedMuiltiplier = 2.25f;
                unit.forceCost = 15000;
                LegacyBlueprint.For(unit).VocalRef = "Modernization/planesound";
                unit.health = 5000;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/transport");
            }
            // Like Transport plane but with mass 10, base 13, a single Wings entry, 1500 health,
            // counting toward the win condition, and Reinforcer23 as rider instead of
            // Reinforcer20.
            if (unit.Entity.Name == "Transport helicopter")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.animationMultiplier = 0.01f;
                unit.balanceMultiplier = -1000;
                unit.massMultiplier = 10;
                unit.UnitBase = LegacyTemplates.Base(13);
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Reinforcer23"]
                };
                unit.maxSizeRandom = 1.01f;
                unit.minSizeRandom = 1f;
                unit.excludeFromWinCondition = false;
                // As in the plane case, the null written here is replaced two lines down by the
                // one-belt array.
                unit.m_props = null;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[]{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[] {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"],
                };
                unit.movementSpeedMuiltiplier = 2.25f;
                unit.forceCost = 15000;
                LegacyBlueprint.For(unit).VocalRef = "Modernization/attackhelicopter";
                unit.health = 1500;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/attackhelicopter");
            }
            // Rider for Transport helicopter: a two-handed Chukonu user with mass 0, excluded from
            // the win condition, cost 3750.
            if (unit.Entity.Name == "Reinforcer23")
            {
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.LeftWeapon = null;
                unit.balanceMultiplier = 10;
                unit.forceCost = 3750;
                unit.massMultiplier = 0;
                unit.excludeFromWinCondition = true;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[1];
                unit.health = 350;
                // health is written twice, and this second write wins, so the unit ends with 1250,
                // not 350.
                unit.health = 1250;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Matched on the raw Entity.Name. turningData and turnSpeedCurve come from template
            // blueprint 81, as they also do in the SR-71 Blackbird, B2 Stealth Bomber, Drone and
            // Attack helicopter cases. Its rider lists chain F16 to Tank rider 4, then Tank rider
            // 10, then Tank rider 11.
            if (unit.Entity.Name == "F16")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.turningData = LegacyTemplates.Blueprint(81).turningData;
                unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
                unit.turnSpeed = 100;
                unit.animationMultiplier = 0.01f;
                unit.balanceMultiplier = 1000000;
                unit.UnitBase = LegacyTemplates.Base(13);
                unit.massMultiplier = 1;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 4"]
                };
                unit.maxSizeRandom = 1.01f;
                unit.minSizeRandom = 1f;
                unit.excludeFromWinCondition = false;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"],
                };
                // A speed multiplier of 25.25 is 101 times the Tank's 0.25 (25.25 / 0.25 = 101).
                unit.movementSpeedMuiltiplier = 25.25f;
                unit.forceCost = 20000;
                LegacyBlueprint.For(unit).VocalRef = "Modernization/planesoundfast";
                unit.health = 10500;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/jetplane");
            }
            // Carries Tank rider 9 and has the highest speed multiplier in this method, 50.25,
            // about twice the F16's 25.25. Like the B2, it adds MinotaurCharge after Wings in its
            // children.
            if (unit.Entity.Name == "SR-71 Blackbird")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.turningData = LegacyTemplates.Blueprint(81).turningData;
                // Set to true here but to false further down the same block; the later false is
                // what remains.
                unit.excludeFromWinCondition = true;
                unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
                unit.turnSpeed = 100;
                unit.animationMultiplier = 0.01f;
                unit.balanceMultiplier = 1000000;
                unit.massMultiplier = 1;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 9"]
                };
                unit.maxSizeRandom = 1.01f;
                unit.minSizeRandom = 1f;
                unit.excludeFromWinCondition = false;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["MinotaurCharge"]
                };
                unit.movementSpeedMuiltiplier = 50.25f;
                unit.forceCost = 20000;
                LegacyBlueprint.For(unit).VocalRef = "Modernization/planesoundfast";
                unit.health = 5500;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/jetplane");
            }
            // Rider for SR-71 Blackbird. A health of 1000000000 is exactly representable as a
            // float (1953125 × 2^9, and 1953125 is below 2^24), and so also as a double, so the
            // stored value is exactly one billion.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 9"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.movementSpeedMuiltiplier = 0;
                unit.massMultiplier = 0;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 1000000000;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.balanceMultiplier = 10000;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Carries Tank rider 6, which carries Tank rider 7. excludeFromWinCondition is written
            // once, as true, unlike the F16 and SR-71, which end as false. Its speed is 20.25,
            // with the same Wings and MinotaurCharge children as the SR-71.
            if (unit.Entity.Name == "B2 Stealth Bomber")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.turningData = LegacyTemplates.Blueprint(81).turningData;
                unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
                unit.turnSpeed = 100;
                unit.animationMultiplier = 0.01f;
                unit.balanceMultiplier = 1000000;
                // The rider array is built before massMultiplier is set; the order has no effect,
                // because the rider list lives on the LegacyBlueprint record.
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 6"]
                };
                unit.massMultiplier = 1;
                unit.maxSizeRandom = 1.01f;
                unit.minSizeRandom = 1f;
                unit.excludeFromWinCondition = true;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["MinotaurCharge"]
                };
                unit.movementSpeedMuiltiplier = 20.25f;
                unit.forceCost = 20000;
                LegacyBlueprint.For(unit).VocalRef = "Modernization/planesoundfast";
                unit.health = 10500;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/stealth-bomber");
            }
            // Middle link between the B2 and Tank rider 7. It has the same stats as Tank rider 9,
            // plus its own rider list.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 6"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 7"]
                };
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.movementSpeedMuiltiplier = 0;
                unit.massMultiplier = 0;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                // The same one-billion health as Tank riders 7, 8 and 9.
                unit.health = 1000000000;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.balanceMultiplier = 10000;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // End of the B2 chain, with values identical to Tank rider 9.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 7"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.movementSpeedMuiltiplier = 0;
                unit.massMultiplier = 0;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 1000000000;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.balanceMultiplier = 10000;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // First rider under the F16 and carrier of Tank rider 10. Its health of 7500 is far
            // below the one billion given to Tank riders 6, 7, 8 and 9.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 4"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 10"]
                };
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.movementSpeedMuiltiplier = 0;
                unit.massMultiplier = 0;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 7500;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.balanceMultiplier = 10000;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Matched on the raw Entity.Name. Animation speed 1, against 0.01 for the other
            // flyers, and turnSpeed 10 where the jets use 100, with template 81 turning data and
            // base 13. Carries Tank rider 5, which carries Tank rider 11.
            if (unit.Entity.Name == "Attack helicopter")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.animationMultiplier = 1f;
                unit.balanceMultiplier = 1000000;
                unit.massMultiplier = 10;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 5"]
                };
                unit.maxSizeRandom = 1.01f;
                unit.turningData = LegacyTemplates.Blueprint(81).turningData;
                unit.turnSpeed = 10f;
                unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
                unit.UnitBase = LegacyTemplates.Base(13);
                unit.minSizeRandom = 1f;
                unit.excludeFromWinCondition = false;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"],
                };
                // A speed multiplier of 6.25 puts it between the transports at 2.25 and the F16 at
                // 25.25.
                unit.movementSpeedMuiltiplier = 6.25f;
                unit.forceCost = 10000;
                LegacyBlueprint.For(unit).VocalRef = "Modernization/attackhelicopter";
                unit.health = 3500;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/attackhelicopter");
            }
            // Rider for Attack helicopter and carrier of Tank rider 11, so Tank rider 11 is
            // reached both from here and from Tank rider 10. Health 5500, Chukonu, speed 0, mass
            // 0.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 5"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 11"]
                };
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.movementSpeedMuiltiplier = 0;
                unit.massMultiplier = 0;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 5500;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.balanceMultiplier = 10000;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/p90");
            }
            // Rider for Transport plane, with field values identical to Reinforcer21.
            if (unit.Entity.Name == "Reinforcer20")
            {
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Thrown_Spear"];
                unit.LeftWeapon = null;
                unit.balanceMultiplier = 10;
                unit.forceCost = 3750;
                unit.massMultiplier = 0;
                unit.excludeFromWinCondition = true;
                unit.holdinigWithTwoHands = false;
                unit.m_props = new GameObject[1];
                unit.health = 350;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/Lieutenant");
            }
            // Matched on the raw Entity.Name. Carries Tank rider 8, moves at 5 and costs 2350.
            if (unit.Entity.Name == "Drone")
            {
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.turningData = LegacyTemplates.Blueprint(81).turningData;
                unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
                unit.turnSpeed = 100;
                unit.animationMultiplier = 0.01f;
                unit.balanceMultiplier = 1000000;
                unit.massMultiplier = 1;
                LegacyBlueprint.For(unit).Riders = new UnitBlueprint[]
                {
                    (UnitBlueprint)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["blueprints"]["Tank rider 8"]
                };
                unit.sizeMultiplier = 1;
                unit.excludeFromWinCondition = true;
                // turnSpeed gets the same 100 a second time, so this write leaves the value
                // unchanged.
                unit.turnSpeed = 100;
                unit.movementSpeedMuiltiplier = 5f;
                unit.forceCost = 2350;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Wings"]
                };
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.health = 5500;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/artillery");
            }
            // Matched on the raw Entity.Name, while the other tank riders go through ModName and
            // ModNamify, so this case needs the exact stored string "Tank rider 8". Rider for
            // Drone, with the "/artillery" icon.
            if (unit.Entity.Name == "Tank rider 8")
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.excludeFromWinCondition = true;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Belt004"]
                };
                unit.movementSpeedMuiltiplier = 0;
                unit.massMultiplier = 0;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = 1000000000;
                unit.forceCost = 1250;
                unit.stepMultiplier = 1;
                unit.balanceMultiplier = 10000;
                unit.LeftWeapon = null;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Chukonu"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/artillery");
            }
            // The only firearm case that fills both hands with the Musket prefab, at speed 1.15
            // and cost 900.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Dual Uzi"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.15f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
                };
                unit.health = 150;
                unit.forceCost = 900;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.LeftWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/dualuzi");
            }
            // Glock18 in the right hand and the tower shield in the left; speed 0.75 and health
            // 200 make it slower and tougher than the riflemen.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Blitz shield"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 0.75f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
                };
                unit.health = 200;
                unit.forceCost = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Glock18"];
                unit.LeftWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Shield_Tower"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/blitzshield");
            }
            // Four children: hip armor and the SwordArtParry move are added to head and torso
            // armor. BrawlerAxe with the tower shield, mass 2, step 1.5 and cost only 200.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Riot Police"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Hip"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["SwordArtParry"]
                };
                unit.health = 250;
                unit.forceCost = 200;
                unit.stepMultiplier = 1.5f;
                unit.massMultiplier = 2;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["BrawlerAxe"];
                unit.LeftWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Shield_Tower"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/index");
            }
            // Rifleman at cost 1100 whom the Tank also lists as a rider by this name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("FN-Scar"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                // Same seven outfit keys as the other infantry cases; only the brace indentation
                // differs.
                unit.m_props = new GameObject[]
               {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
               };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
               };
                unit.health = 150;
                unit.forceCost = 1100;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/fn-scar");
            }
            // Same values as FN-Scar under the paratrooper name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("FN-Scar(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
                };
                unit.health = 150;
                unit.forceCost = 1100;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/fn-scar");
            }
            // Rifleman with mass 2 and cost 1200, with Lay_Down as its third move; the Tank lists
            // it as a rider.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Lay_Down"]
                };
                unit.health = 150;
                unit.forceCost = 1200;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 2;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/m249");
            }
            // Same as M249 but without the Lay_Down move, so its children array has Length 2
            // instead of 3.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                };
                unit.health = 150;
                unit.forceCost = 1200;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 2;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/m249");
            }
            // Rifleman at cost 950, with the standard outfit, Fencer_Dodge and a Musket.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AR-15"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 950;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/ar15");
            }
            // Same values as AR-15 under the paratrooper name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AR-15(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 950;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/ar15");
            }
            // ArmLimitMultiplier 5, the largest in this method, with speed 1.3 and mass 1.1; costs
            // 1000.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47"))
            {
                unit.sizeMultiplier = 1;
                unit.ArmLimitMultiplier = 5;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.3f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1.1f;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/ak47");
            }
            // Copies AK-47 except ArmLimitMultiplier, which is not assigned here.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.3f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1.1f;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/ak47");
            }
            // Cost 600, the lowest of the cases that carry a Musket, with the "/deagledual" icon.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Deagle"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.removeCloseRangeMiss = true;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 600;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/deagledual");
            }
            // A six-piece outfit with a Renaissance shirt and hand guard, plus all eleven
            // BarrelArmor pieces as children. 1250 health, mass 3.5, step 1.5, and a HarpoonGun in
            // the right hand.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Renaissance_Shirt005"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Renaissance_HandGuard"]
                };
                unit.movementSpeedMuiltiplier = 1.15f;
                // Eleven entries: left and right arm, elbow, knee and leg, plus head, hip and
                // torso. The comma after the last one adds no slot.
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ArmLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ArmRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ElbowLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ElbowRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Hip"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_KneeLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_KneeRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_LegLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_LegRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                };
                unit.health = 1250;
                unit.forceCost = 2500;
                unit.stepMultiplier = 1.5f;
                unit.massMultiplier = 3.5f;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["HarpoonGun"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/flamethrower");
            }
            // Rifleman at cost 1000 with the "/shotgun" icon.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/shotgun");
            }
            // Same values as Remington under the paratrooper name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
                {
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 1000;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/shotgun");
            }
            // Rifleman at cost 1100 whose third move is Lay_Down, as in AWP and M249.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Cheytac Intervention"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Lay_Down"]
};
                unit.health = 150;
                unit.forceCost = 1100;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/cheytacintervention");
            }
            // Rifleman with mass 2 and cost 1050. Its icon path contains a space, "/ss2 ar", which
            // must match the sprite name exactly.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 1050;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 2;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/ss2 ar");
            }
            // Same values as SS2 AR under the paratrooper name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 1050;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 2;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/ss2 ar");
            }
            // Rifleman at cost 950 with the "/vss" icon.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("VSS MK1"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 950;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/vss");
            }
            // Same values as VSS MK1 under the paratrooper name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("VSS MK1(Paratrooper)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Shirt002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Glove002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["Fencer_Dodge"]
};
                unit.health = 150;
                unit.forceCost = 950;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Musket"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/vss");
            }
            // Heavy gunner: the same six-piece outfit and eleven armor pieces as Flamethrower,
            // with 1050 health, mass 5.5, cost 3500 and the Minigun prefab.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Minigun"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = true;
                unit.removeCloseRangeMiss = true;
                unit.m_props = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_Helmet004"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Renaissance_Shirt005"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Ancient_ChestArmor003"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Medieval_Pants002"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["executioner_Boots001"],
                    (GameObject)UModLoader.ULoader.VDic["clothes"]["Renaissance_HandGuard"]
                };
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[]
{
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ArmLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ArmRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ElbowLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_ElbowRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Head"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Hip"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_KneeLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_KneeRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_LegLeft"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_LegRight"],
                    (GameObject)UModLoader.ULoader.VDic["moves"]["BarrelArmor_Torso"],
                };
                unit.health = 1050;
                unit.forceCost = 3500;
                unit.stepMultiplier = 1.5f;
                unit.massMultiplier = 5.5f;
                unit.RightWeapon = (GameObject)UModLoader.ULoader.VDic["weapons"]["Minigun"];
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/minigun");
            }
            // First of fourteen static-object cases that run to the end of the method; each writes
            // the same values under a different name. Health is Mathf.Infinity, the float positive
            // infinity, and infinity minus any finite amount is still infinity. Cost is 1, there
            // are no weapons, the unit is excluded from the win condition, and the icon is
            // "/sandbags".
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Map1"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                // Speed stays at 1.25 in these object cases; none of them sets
                // movementSpeedMuiltiplier to 0.
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under another name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Sandbags"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1; the three ruins cases differ only in the number
            // in their names.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("ruins 1"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under the second ruins name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("ruins 2"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under the third ruins name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("ruins 3"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under another name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Crate"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1; the two watchtower cases differ only in the
            // number in their names.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Watchtower 1"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under the second watchtower name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Watchtower 2"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1. The literal includes parentheses, and ModNamify
            // receives it exactly as written.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Military base wall(front)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under the side-wall name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Military base wall(side)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under the front barricade name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Concrete barricade(front)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1 under the side barricade name.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Concrete barricade(side)"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Same static-object values as Map1; the literal is lower case and goes to ModNamify
            // as written.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("hesco barrier"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
            // Last case in the method, with the same static-object values as Map1. The literal
            // contains a slash and spaces and goes to ModNamify exactly as written.
            if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("barrier w/ spikes"))
            {
                unit.sizeMultiplier = 1;
                unit.maxSizeRandom = 1.00001f;
                unit.minSizeRandom = 1.0000001f;
                unit.holdinigWithTwoHands = false;
                unit.excludeFromWinCondition = true;
                unit.m_props = new GameObject[1];
                unit.movementSpeedMuiltiplier = 1.25f;
                unit.objectsToSpawnAsChildren = new GameObject[1];
                unit.health = Mathf.Infinity;
                unit.forceCost = 1;
                unit.stepMultiplier = 1;
                unit.massMultiplier = 1;
                unit.RightWeapon = null;
                unit.LeftWeapon = null;
                unit.Entity.SpriteIcon = ObviZa.GetSprite(directory + "/sandbags");
            }
        }
    }
}
