/*
 * Builds this mod's content once at game start: three factions with sprites, units cloned from the
 * game's base blueprints into them, and a set of tuned copies of the game's explosions, effects
 * and one weapon projectile. ULoader.VDic supplies source blueprints and prefabs by table and
 * name. Faction lookups go through ULoader.MDic under the assembly name. Each tuned object is
 * stored in UPool.MyPool under a string key. Order matters: each faction is created before the
 * units that look it up, and later entries fetch earlier ones by key (dart before smoke, smoke
 * before the banana spawner, fire effect before the flamethrower explosion).
 */
using UnityEngine;
using UModLoader;
using System;
using Landfall.TABS;
using System.Collections.Generic;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Method to run once on the start of the game.
        /// </summary>
        public void Init(LandfallUnitDatabase db)
        {
            // Runs before any ObviZa.GetSprite call below, so the faction sprites are requested
            // only after this call has run.
            ObviZa.EnsureLoaded();

            // Create factions
            UModLoader.UFunctions.CreateFaction("Modern", null, ObviZa.GetSprite(directory + "/modern"));
            //creates the Rain unit and finds a unit blueprint to be used (using VDic)
            UModLoader.UFunctions.CreateUnit("Rain", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            // Like the Rain call above, each CreateUnit takes a base blueprint from VDic's
            // "blueprints" table and the faction fetched by name from MDic under this assembly's
            // name. The "Modern" key must match the CreateFaction call above exactly, and these
            // lookups are not guarded the way the weapons lookup further down is.
            UModLoader.UFunctions.CreateUnit("Claymore", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("AT-mine", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            // Tank is the one Modern unit cloned from the game's "Tank" blueprint; most of the
            // rest start from "Musketeer".
            UModLoader.UFunctions.CreateUnit("Tank", (UnitBlueprint)ULoader.VDic["blueprints"]["Tank"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            // Cloned from "Healer" rather than "Musketeer", as is its paratrooper variant in the
            // Subunits2 list.
            UModLoader.UFunctions.CreateUnit("Battlefield Medic", (UnitBlueprint)ULoader.VDic["blueprints"]["Healer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("P90", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Dual Uzi", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("FN-Scar", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("AR-15", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("SS2 AR", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Deagle", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("AK-47", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("M249", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Remington", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Blitz shield", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Riot Police", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Flamethrower", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Cheytac Intervention", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("AWP", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("VSS MK1", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("RPG", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Javelin Missile Launcher", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Smoke Grenade thrower", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            // Only this grenade unit starts from the "Clubber" blueprint; the Smoke Grenade
            // thrower and Grenade Launcher use "Musketeer".
            UModLoader.UFunctions.CreateUnit("Grenade thrower", (UnitBlueprint)ULoader.VDic["blueprints"]["Clubber"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Grenade Launcher", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Minigun", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Drone", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Artillery-strike caller", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Lieutenant", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            // Pac3 and the Missile Launcher below are the two Modern units cloned from the
            // "Cannon" blueprint.
            UModLoader.UFunctions.CreateUnit("Pac3", (UnitBlueprint)ULoader.VDic["blueprints"]["Cannon"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Missile Launcher", (UnitBlueprint)ULoader.VDic["blueprints"]["Cannon"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Attack helicopter", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("F16", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("B2 Stealth Bomber", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("SR-71 Blackbird", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Transport helicopter", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);
            UModLoader.UFunctions.CreateUnit("Transport plane", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"]);

            // Creates the map and building entities
            UModLoader.UFunctions.CreateFaction("buildings and maps", null, ObviZa.GetSprite(directory + "/buildings"));
            // Same pattern as the Modern units, but the faction key is "buildings and maps", which
            // must match the string passed to CreateFaction just above, spaces included.
            UModLoader.UFunctions.CreateUnit("Map1", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Sandbags", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("hesco barrier", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("barrier w/ spikes", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Watchtower 1", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Watchtower 2", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Military base wall(front)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Military base wall(side)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Concrete barricade(front)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Concrete barricade(side)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("ruins 1", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("ruins 2", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("ruins 3", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);
            UModLoader.UFunctions.CreateUnit("Crate", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"]);

            // creates subunits
            UModLoader.UFunctions.CreateFaction("Subunits2", null, ObviZa.GetSprite(directory + "/buildings")).m_displayFaction = false;
            // The Subunits2 faction has m_displayFaction set to false when it is created, while
            // the other two factions leave that flag as CreateFaction returns it. Units from here
            // on go into that faction.
            UModLoader.UFunctions.CreateUnit("Artillery", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 1", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            // The only unit in this file cloned from the "CavalryKnight" blueprint; the other tank
            // riders use "Musketeer".
            UModLoader.UFunctions.CreateUnit("Tank rider 2", (UnitBlueprint)ULoader.VDic["blueprints"]["CavalryKnight"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 3", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 4", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 5", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 6", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 7", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 8", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 9", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 10", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Tank rider 11", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Bringer", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Bringer2", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Vehicle1", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Vehicle2", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Reinforcer21", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Reinforcer23", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Reinforcer20", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            // The "(Paratrooper)" entries are separate units that reuse the names of Modern units
            // with a suffix, so each is its own blueprint in Subunits2 and not the Modern one.
            UModLoader.UFunctions.CreateUnit("P90(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("FN-Scar(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Battlefield Medic(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Healer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("M249(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("AR-15(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("Remington(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("AK-47(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("VSS MK1(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);
            UModLoader.UFunctions.CreateUnit("SS2 AR(Paratrooper)", (UnitBlueprint)ULoader.VDic["blueprints"]["Musketeer"], (Faction)ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"]);

            // Creates a custom explosion for the RPG
            GameObject myCopiedObjectRPGExp = UPool.MyPool.AddObject("RPG", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            // Force and radius are scaled relative to the copied E_Leg_TankExplo prefab, so they
            // follow whatever values that template has; damage below is an absolute value and
            // ignores the template.
            myCopiedObjectRPGExp.GetComponent<Explosion>().force = myCopiedObjectRPGExp.GetComponent<Explosion>().force * 1f;
            myCopiedObjectRPGExp.GetComponent<Explosion>().radius = myCopiedObjectRPGExp.GetComponent<Explosion>().radius * 1f;
            // Sets damage directly; for example a template damage of 100 still becomes 450 here.
            myCopiedObjectRPGExp.GetComponent<Explosion>().damage = 450f;
            // The sound is picked by a "Modernization/..." reference string, the same prefix the
            // later explosions use for their sounds.
            myCopiedObjectRPGExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            // Only the RPG copy of the tank explosion gets an upward force direction; the Tank
            // copy keeps the template's direction.
            myCopiedObjectRPGExp.GetComponent<Explosion>().forceDirection = Explosion.ForceDirection.Up;
            // GetComponent<Explosion>().transform is the copied object's own transform, so this
            // multiplies the whole copy's scale; a scale of (1,1,1) becomes (1.5,1.5,1.5).
            myCopiedObjectRPGExp.GetComponent<Explosion>().transform.localScale *= 1.5f;

            // Creates a custom explosion for the tank
            GameObject myCopiedObjectTankExp = UPool.MyPool.AddObject("Tank", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            myCopiedObjectTankExp.GetComponent<Explosion>().force = myCopiedObjectTankExp.GetComponent<Explosion>().force * 1f;
            myCopiedObjectTankExp.GetComponent<Explosion>().radius = myCopiedObjectTankExp.GetComponent<Explosion>().radius * 1f;
            // Tank shells hit harder than the RPG copy: 550 against 450, with a slightly larger
            // visual scale (1.55 against 1.5).
            myCopiedObjectTankExp.GetComponent<Explosion>().damage = 550f;
            myCopiedObjectTankExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            myCopiedObjectTankExp.GetComponent<Explosion>().transform.localScale *= 1.55f;

            // Creates a custom explosion for the grenades
            GameObject myCopiedObjectgrenadeExp = UPool.MyPool.AddObject("Grenade", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            // Grenade values are relative multipliers of the template: a template radius of 4
            // becomes 4.6, and a force of 1000 becomes 1035.
            myCopiedObjectgrenadeExp.GetComponent<Explosion>().force = myCopiedObjectgrenadeExp.GetComponent<Explosion>().force * 1.035f;
            myCopiedObjectgrenadeExp.GetComponent<Explosion>().radius = myCopiedObjectgrenadeExp.GetComponent<Explosion>().radius * 1.15f;
            myCopiedObjectgrenadeExp.GetComponent<Explosion>().damage = 250f;
            // ForceDirection.None is set here, as for the drone, artillery and mine explosions,
            // unlike the upward RPG blast.
            myCopiedObjectgrenadeExp.GetComponent<Explosion>().forceDirection = Explosion.ForceDirection.None;
            myCopiedObjectgrenadeExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/grenadeexplosion";
            myCopiedObjectgrenadeExp.GetComponent<Explosion>().transform.localScale *= 1.35f;

            // Creates a custom explosion for the drone
            GameObject myCopiedObjectdroneExp = UPool.MyPool.AddObject("Drone Strike", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            // The drone strike doubles the template radius and scales the visuals by 3, the
            // largest visual scale among the tank-explosion copies.
            myCopiedObjectdroneExp.GetComponent<Explosion>().force = myCopiedObjectdroneExp.GetComponent<Explosion>().force * 1.125f;
            myCopiedObjectdroneExp.GetComponent<Explosion>().radius = myCopiedObjectdroneExp.GetComponent<Explosion>().radius * 2f;
            // RemoveAfterSeconds.seconds sets how long this copy stays alive: 10 s here, 5 s for
            // the F16 missile, 7.5 s for the B2 strike.
            myCopiedObjectdroneExp.GetComponent<RemoveAfterSeconds>().seconds = 10f;
            myCopiedObjectdroneExp.GetComponent<Explosion>().damage = 600f;
            myCopiedObjectdroneExp.GetComponent<Explosion>().forceDirection = Explosion.ForceDirection.None;
            myCopiedObjectdroneExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            myCopiedObjectdroneExp.GetComponent<Explosion>().transform.localScale *= 3f;

            // Creates a custom explosion for the F16
            GameObject myCopiedObjectF16Exp = UPool.MyPool.AddObject("F16missile", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            // The F16 missile and the guided missile below both copy E_Leg_TankExplo and differ
            // only in their numbers and the team-mate flag.
            myCopiedObjectF16Exp.GetComponent<Explosion>().force = myCopiedObjectF16Exp.GetComponent<Explosion>().force * 1.1f;
            myCopiedObjectF16Exp.GetComponent<Explosion>().radius = myCopiedObjectF16Exp.GetComponent<Explosion>().radius * 1.2f;
            myCopiedObjectF16Exp.GetComponent<RemoveAfterSeconds>().seconds = 5f;
            myCopiedObjectF16Exp.GetComponent<Explosion>().damage = 500f;
            myCopiedObjectF16Exp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            myCopiedObjectF16Exp.GetComponent<Explosion>().transform.localScale *= 1.8f;

            // Creates a custom explosion for the F16 Guided Airstrike
            GameObject myCopiedObjectF16GExp = UPool.MyPool.AddObject("F16guidedmissile", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            // The guided missile is the strongest tank-explosion copy: damage 750, radius ×1.45
            // and visual scale ×2.25.
            myCopiedObjectF16GExp.GetComponent<Explosion>().force = myCopiedObjectF16GExp.GetComponent<Explosion>().force * 1.2f;
            myCopiedObjectF16GExp.GetComponent<Explosion>().radius = myCopiedObjectF16GExp.GetComponent<Explosion>().radius * 1.45f;
            myCopiedObjectF16GExp.GetComponent<RemoveAfterSeconds>().seconds = 10f;
            myCopiedObjectF16GExp.GetComponent<Explosion>().damage = 750f;
            // ignoreTeamMates is turned off, so unlike the other airstrike copies this explosion
            // is not set to spare the caller's own side.
            myCopiedObjectF16GExp.GetComponent<Explosion>().ignoreTeamMates = false;
            myCopiedObjectF16GExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            myCopiedObjectF16GExp.GetComponent<Explosion>().transform.localScale *= 2.25f;

            // Creates a custom explosion for the B2 airstrike
            GameObject myCopiedObjectB2Exp = UPool.MyPool.AddObject("B2 Strike", (GameObject)ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true);
            // B2 strike and the nuclear strike start from E_ExplosionBombCannon, a different
            // template from the tank-explosion copies, so their ×1.1 and ×1.5 scale a different
            // base force and radius.
            myCopiedObjectB2Exp.GetComponent<Explosion>().force = myCopiedObjectB2Exp.GetComponent<Explosion>().force * 1.1f;
            myCopiedObjectB2Exp.GetComponent<Explosion>().radius = myCopiedObjectB2Exp.GetComponent<Explosion>().radius * 1.5f;
            myCopiedObjectB2Exp.GetComponent<RemoveAfterSeconds>().seconds = 7.5f;
            myCopiedObjectB2Exp.GetComponent<Explosion>().damage = 500f;
            // minMassCap is set to 2 here; the nuclear strike uses 30 and the bullet hits use 1 or
            // 2.
            myCopiedObjectB2Exp.GetComponent<Explosion>().minMassCap = 2f;
            myCopiedObjectB2Exp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/b2bombsound";
            myCopiedObjectB2Exp.GetComponent<Explosion>().transform.localScale *= 2.25f;

            //creates a custom nuclear airstrike

            GameObject myCopiedObjectnuclearExp = UPool.MyPool.AddObject("NuclearStrike", (GameObject)ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true);
            // Nuclear strike multiplies the bomb template's radius by 15; a template radius of 5
            // becomes 75.
            myCopiedObjectnuclearExp.GetComponent<Explosion>().force = myCopiedObjectnuclearExp.GetComponent<Explosion>().force * 2f;
            myCopiedObjectnuclearExp.GetComponent<Explosion>().radius = myCopiedObjectnuclearExp.GetComponent<Explosion>().radius * 15f;
            // Absolute damage of 10000, far above any other explosion in this file (the next
            // highest is 3000 for the anti-tank mine).
            myCopiedObjectnuclearExp.GetComponent<Explosion>().damage = 10000f;
            // Screen shake is scaled from the template value, so a template amount of 1 becomes 3.
            myCopiedObjectnuclearExp.GetComponent<AddScreensShake>().amount *= 3f;
            myCopiedObjectnuclearExp.GetComponent<Explosion>().minMassCap = 30f;
            myCopiedObjectnuclearExp.GetComponent<RemoveAfterSeconds>().seconds = 30f;
            // Together with the 30 s lifetime, shrink is turned off, as it is for the vehicle
            // final explosion below.
            myCopiedObjectnuclearExp.GetComponent<RemoveAfterSeconds>().shrink = false;
            myCopiedObjectnuclearExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/nuclearexplosion";
            myCopiedObjectnuclearExp.GetComponent<Explosion>().transform.localScale *= 1f;

            // Creates a custom explosion for the helicopter missile
            GameObject myCopiedObjectHelimissileExp = UPool.MyPool.AddObject("Helimissile", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            // The helicopter missile keeps the template's force and radius and only sets damage
            // 250, sound and a ×1.35 visual scale.
            myCopiedObjectHelimissileExp.GetComponent<Explosion>().force = myCopiedObjectHelimissileExp.GetComponent<Explosion>().force * 1f;
            myCopiedObjectHelimissileExp.GetComponent<Explosion>().radius = myCopiedObjectHelimissileExp.GetComponent<Explosion>().radius * 1f;
            myCopiedObjectHelimissileExp.GetComponent<Explosion>().damage = 250f;
            myCopiedObjectHelimissileExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            myCopiedObjectHelimissileExp.GetComponent<Explosion>().transform.localScale *= 1.35f;

            // Creates a custom explosion for the artillery strike
            GameObject myCopiedObjectartyExp = UPool.MyPool.AddObject("Artillery Strike", (GameObject)ULoader.VDic["explosions"]["E_Leg_TankExplo"], true);
            // The artillery strike has no visual scale change, unlike the other tank-explosion
            // copies.
            myCopiedObjectartyExp.GetComponent<Explosion>().force = myCopiedObjectartyExp.GetComponent<Explosion>().force * 1.125f;
            myCopiedObjectartyExp.GetComponent<Explosion>().radius = myCopiedObjectartyExp.GetComponent<Explosion>().radius * 1.2f;
            myCopiedObjectartyExp.GetComponent<RemoveAfterSeconds>().seconds = 10f;
            ParticleSystem ps = myCopiedObjectartyExp.GetComponent<ParticleSystem>();
            // GetComponent returns null when the copy has no ParticleSystem on its root, and
            // Unity's bool conversion on the component skips the slowdown in that case.
            if (ps)
            {
                // Halves the particle playback speed, so an effect that played in 2 s takes 4 s.
                ps.playbackSpeed = ps.playbackSpeed * 0.5f;
            }
            myCopiedObjectartyExp.GetComponent<Explosion>().damage = 400f;
            myCopiedObjectartyExp.GetComponent<Explosion>().forceDirection = Explosion.ForceDirection.None;
            myCopiedObjectartyExp.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";

            // Creates a small bullet impact
            GameObject smallCalliber = UPool.MyPool.AddObject("Small Calliber Bullet hit", (GameObject)ULoader.VDic["explosions"]["E_ExplosionSamuraiGiant"], true);
            // The bullet-hit copies start from E_ExplosionSamuraiGiant and cut force to 15% and
            // radius to 10%; a template radius of 5 becomes 0.5.
            smallCalliber.GetComponent<Explosion>().force = smallCalliber.GetComponent<Explosion>().force * 0.15f;
            smallCalliber.GetComponent<Explosion>().radius = smallCalliber.GetComponent<Explosion>().radius * 0.1f;
            // Screen shake is zeroed outright rather than scaled, so bullet hits never shake the
            // camera whatever the template value is.
            smallCalliber.GetComponent<AddScreensShake>().amount = 0f;
            // Damage is set to a tiny but nonzero 0.001, so the impact is almost harmless while
            // still counting as damaging.
            smallCalliber.GetComponent<Explosion>().damage = 0.001f;
            // Renderer.materials gives per-renderer material instances in Unity, so the black
            // colour below changes only this pooled copy and not the shared material of the source
            // prefab.
            foreach (var visualtrue in smallCalliber.GetComponentsInChildren<Renderer>())
            {
                foreach (var visualmodel in visualtrue.materials)
                {
                    visualmodel.color = new Color(0, 0, 0);
                }
            }
            // minMassCap is 1 for small hits and 2 for the big-calibre hit below.
            smallCalliber.GetComponent<Explosion>().minMassCap = 1f;
            // Scales the visual to 0.425 of the template; the big-calibre hit uses 0.625.
            smallCalliber.GetComponent<Explosion>().transform.localScale *= 0.425f;

            // Creates a small case eject commonly used for automatic weapons
            GameObject caseEject = UPool.MyPool.AddObject("case", (GameObject)ULoader.VDic["explosions"]["E_ExplosionSamuraiGiant"], true);
            // Case ejection starts as a copy of the same samurai explosion as the bullet hits and
            // then strips nearly everything from it.
            caseEject.GetComponent<Explosion>().force = caseEject.GetComponent<Explosion>().force * 0.15f;
            // Multiplying by 0 makes the radius 0 whatever the template's value was.
            caseEject.GetComponent<Explosion>().radius = caseEject.GetComponent<Explosion>().radius * 0f;
            caseEject.GetComponent<AddScreensShake>().amount = 0f;
            caseEject.GetComponent<Explosion>().damage = 0.001f;
            // GetComponentInChildren checks the copy's own object first, then its children; the
            // lifetime of 1000 s applies to the first RemoveAfterSeconds found.
            caseEject.GetComponentInChildren<RemoveAfterSeconds>().seconds = 1000f;
            foreach (var visualtrue in caseEject.GetComponentsInChildren<Renderer>())
            {
                foreach (var visualmodel in visualtrue.materials)
                {
                    visualmodel.color = new Color(0, 0, 0);
                }
            }
            caseEject.GetComponent<Explosion>().minMassCap = 1f;
            // A zero scale collapses the copy to no visible size, so the black recolouring above
            // has nothing visible to show.
            caseEject.GetComponent<Explosion>().transform.localScale *= 0f;
            // The sound component is looked up and only disabled if one exists, so a template
            // without PlaySoundEffect is tolerated here, unlike the direct SoundRef assignments
            // elsewhere.
            PlaySoundEffect caseSound = caseEject.GetComponentInChildren<PlaySoundEffect>();
            if (caseSound)
            {
                caseSound.enabled = false;
            }

            // Creates a bullet impact
            GameObject bigCalliber = UPool.MyPool.AddObject("Big Calliber Bullet hit", (GameObject)ULoader.VDic["explosions"]["E_ExplosionSamuraiGiant"], true);
            // The big-calibre hit doubles the small hit's force factor (0.3 against 0.15) but
            // keeps the same 10% radius.
            bigCalliber.GetComponent<Explosion>().force = bigCalliber.GetComponent<Explosion>().force * 0.3f;
            bigCalliber.GetComponent<AddScreensShake>().amount = 0f;
            bigCalliber.GetComponent<Explosion>().radius = bigCalliber.GetComponent<Explosion>().radius * 0.1f;
            foreach (var visualtrue in bigCalliber.GetComponentsInChildren<Renderer>())
            {
                foreach (var visualmodel in visualtrue.materials)
                {
                    visualmodel.color = new Color(0, 0, 0);
                }
            }
            bigCalliber.GetComponent<Explosion>().damage = 0.001f;
            // minMassCap of 2 where the small-calibre hit uses 1.
            bigCalliber.GetComponent<Explosion>().minMassCap = 2f;
            bigCalliber.GetComponent<Explosion>().transform.localScale *= 0.625f;

            // Copies an explosion for destroyed vehicles
            GameObject bigMachineExplosion = UPool.MyPool.AddObject("Vehicle final explosion", (GameObject)ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true);
            // The vehicle final explosion reduces the bomb template's force to 35% but keeps its
            // radius, so vehicles blow up with large reach and little push.
            bigMachineExplosion.GetComponent<Explosion>().force = bigMachineExplosion.GetComponent<Explosion>().force * 0.35f;
            bigMachineExplosion.GetComponent<Explosion>().radius = bigMachineExplosion.GetComponent<Explosion>().radius * 1f;
            bigMachineExplosion.GetComponent<Explosion>().damage = 500f;
            bigMachineExplosion.GetComponent<AddScreensShake>().amount *= 1f;
            // Lifetime 5 s without shrinking, so the effect stays at full size until it is
            // removed.
            bigMachineExplosion.GetComponent<RemoveAfterSeconds>().seconds = 5f;
            bigMachineExplosion.GetComponent<RemoveAfterSeconds>().shrink = false;
            bigMachineExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            bigMachineExplosion.GetComponent<Explosion>().transform.localScale *= 1f;

            //Copies an explosion for destroyed components
            GameObject componentsExplosion = UPool.MyPool.AddObject("Components explosion", (GameObject)ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true);
            // The component explosion is a weaker bomb copy: force ×0.15, radius ×0.5, damage 250
            // and shake ×0.75.
            componentsExplosion.GetComponent<Explosion>().force = componentsExplosion.GetComponent<Explosion>().force * 0.15f;
            componentsExplosion.GetComponent<Explosion>().radius = componentsExplosion.GetComponent<Explosion>().radius * 0.5f;
            componentsExplosion.GetComponent<Explosion>().damage = 250f;
            componentsExplosion.GetComponent<AddScreensShake>().amount *= 0.75f;
            componentsExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";

            //adds a simple projectile object to the pool
            GameObject myCopiedObject4GM = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The cube from CreatePrimitive is a fresh scene object, not a VDic prefab, and gets a
            // TFBGames.Projectile component before it is pooled.
            myCopiedObject4GM.AddComponent<TFBGames.Projectile>();
            // Pooled under "rocket" with false as the last argument, where every copied prefab
            // above passes true.
            UPool.MyPool.AddObject("rocket", myCopiedObject4GM, false);

            //adds an anti-personnel mine explosion for mines (gets put in the projectile parameter)
            GameObject AP = UPool.MyPool.AddObject("MineAP", (GameObject)ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true);
            // Destroys the particle systems on the copy and its children; Unity performs
            // Object.Destroy at the end of the frame, not at once.
            foreach (var item in AP.GetComponentsInChildren<ParticleSystem>())
            {
                UnityEngine.Object.Destroy(item);
            }
            // Anti-personnel mine: force ×0.7 and radius ×2 on the bomb template with damage 500.
            AP.GetComponent<Explosion>().force = AP.GetComponent<Explosion>().force * 0.7f;
            AP.GetComponent<Explosion>().radius = AP.GetComponent<Explosion>().radius * 2f;
            AP.GetComponent<Explosion>().damage = 500f;
            AP.GetComponent<AddScreensShake>().amount *= 1f;
            AP.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            // GetComponentInChildren finds the root's own Explosion first when the root has one,
            // so this sets the same component the GetComponent lines change.
            AP.GetComponentInChildren<Explosion>().forceDirection = Explosion.ForceDirection.None;
            AP.GetComponent<Explosion>().transform.localScale *= 2f;

            //adds an anti-tank mine explosion
            GameObject antiTankMineExplosion = UPool.MyPool.AddObject("MineAT", (GameObject)ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true);
            // The anti-tank mine repeats the anti-personnel steps with different numbers:
            // particles removed, force ×0.8, radius unchanged.
            foreach (var item in antiTankMineExplosion.GetComponentsInChildren<ParticleSystem>())
            {
                UnityEngine.Object.Destroy(item);
            }
            antiTankMineExplosion.GetComponent<Explosion>().force = antiTankMineExplosion.GetComponent<Explosion>().force * 0.8f;
            antiTankMineExplosion.GetComponent<Explosion>().radius = antiTankMineExplosion.GetComponent<Explosion>().radius * 1f;
            // Damage 3000 against 500 for the anti-personnel mine.
            antiTankMineExplosion.GetComponent<Explosion>().damage = 3000f;
            antiTankMineExplosion.GetComponent<AddScreensShake>().amount *= 1f;
            antiTankMineExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            // As for the anti-personnel mine, this reaches the root Explosion through
            // GetComponentInChildren.
            antiTankMineExplosion.GetComponentInChildren<Explosion>().forceDirection = Explosion.ForceDirection.None;
            // Visual scale 0.9, smaller than the ×2 of the anti-personnel mine.
            antiTankMineExplosion.GetComponent<Explosion>().transform.localScale *= 0.9f;



            //copies a dart which is used as a stench punch
            GameObject confuseDart = AddPoolObject("Confuse101", "effects", "E_Blowdart");
            // AddPoolObject's result is tested before use, so if it returns nothing the dart is
            // not tuned and Init continues.
            if (confuseDart)
            {
                // The damage-over-time component may sit on a child, so the search includes
                // children and the change is skipped if none is found.
                DamageOverTimeEffect DoT = confuseDart.GetComponentInChildren<DamageOverTimeEffect>();
                if (DoT)
                {
                    // Scales the existing multiplier, so a multiplier of 1 becomes 0.35 and one of
                    // 2 becomes 0.7.
                    DoT.damageMultiplier *= 0.35f;
                }
            }

            //copies a smoke explosion used to add a visual effect to the stench punch
            GameObject confuseSmoke = AddPoolObject("Smoke Confuse", "explosions", "E_Expotion");
            // The smoke copy is tuned only if AddPoolObject returned an object.
            if (confuseSmoke)
            {
                // Removing the particle systems leaves the explosion logic without its particle
                // visuals.
                foreach (var item in confuseSmoke.GetComponentsInChildren<ParticleSystem>())
                {
                    UnityEngine.Object.Destroy(item);
                }
                // Fetches the dart pooled under "Confuse101" above; this depends on that step
                // having run first, and the effect link is skipped if the key gives nothing.
                GameObject pooledDart = PoolObject("Confuse101");
                if (pooledDart)
                {
                    // Points the smoke's existing AddObjectEffect at the first UnitEffectBase
                    // found on the pooled dart, so the smoke applies the dart's effect.
                    confuseSmoke.GetComponentInChildren<AddObjectEffect>().EffectPrefab = pooledDart.GetComponentInChildren<UnitEffectBase>();
                }
                // Radius and the values below are absolute, not template multipliers: zero force,
                // a fixed 4.5 radius and damage 10.
                confuseSmoke.GetComponent<Explosion>().force = 0f;
                confuseSmoke.GetComponent<Explosion>().radius = 4.5f;
                confuseSmoke.GetComponent<Explosion>().forceDirection = Explosion.ForceDirection.None;
                confuseSmoke.GetComponent<Explosion>().damage = 10f;
                // With ignoreTeamMates off, the confusing smoke is not set to spare the side that
                // made it.
                confuseSmoke.GetComponent<Explosion>().ignoreTeamMates = false;
                // Zero scale hides the object itself; the 4.5 radius set above is a separate field
                // and is not scaled by this line.
                confuseSmoke.GetComponent<Explosion>().transform.localScale *= 0f;
            }

            //creates a custom rain effect (that does absolutely nothing)
            GameObject Rain = AddPoolObject("Rain", "explosions", "E_ExplosionBombCannon");
            // The Rain copy is only changed if AddPoolObject returned an object.
            if (Rain)
            {
                foreach (var item in Rain.GetComponentsInChildren<ParticleSystem>())
                {
                    UnityEngine.Object.Destroy(item);
                }
                // Multiplying by 0 zeroes the screen shake whatever the template amount is.
                Rain.GetComponent<AddScreensShake>().amount *= 0f;
                foreach (var item2 in Rain.GetComponentsInChildren<PlaySoundEffect>())
                {
                    UnityEngine.Object.Destroy(item2);
                }
                // An infinite lifetime means RemoveAfterSeconds never reaches its limit, so the
                // object stays in place once spawned.
                Rain.GetComponent<RemoveAfterSeconds>().seconds = Mathf.Infinity;
                Rain.GetComponent<Explosion>().force = 0f;
                Rain.GetComponent<Explosion>().radius = 0f;
                // automatic is switched on while force, radius and damage are all 0.
                Rain.GetComponent<Explosion>().automatic = true;
                Rain.GetComponent<Explosion>().damage = 0f;
            }

            //Copies the thrown spear projectile and turns it into a stationary object that keeps spawning the confusing smoke
            GameObject thrownSpear = null;

            // The weapon lookup is wrapped so a missing or differently shaped "weapons" table
            // leaves thrownSpear null instead of aborting the rest of Init.
            try
            {
                if (ULoader.VDic.ContainsKey("weapons") && ULoader.VDic["weapons"] != null && ULoader.VDic["weapons"].ContainsKey("Thrown_Spear"))
                {
                    thrownSpear = (GameObject)ULoader.VDic["weapons"]["Thrown_Spear"];
                }
            }
            catch (Exception)
            {
                thrownSpear = null;
            }

            // bananaProjectile stays null when the spear, its RangeWeapon or its ObjectToSpawn is
            // missing, and then all the tuning below is skipped.
            GameObject bananaProjectile = null;
            if (thrownSpear)
            {
                // The spear's RangeWeapon may be on a child, so the search includes children.
                RangeWeapon spearWeapon = thrownSpear.GetComponentInChildren<RangeWeapon>();
                if (spearWeapon && spearWeapon.ObjectToSpawn)
                {
                    // Pools a copy of the spear's spawned projectile, not of the spear itself,
                    // under the key "banana".
                    bananaProjectile = UPool.MyPool.AddObject("banana", spearWeapon.ObjectToSpawn, true);
                }
            }
            if (bananaProjectile)
            {
                // Zero scale hides the projectile's model while its components keep running.
                bananaProjectile.transform.localScale *= 0f;
                foreach (var item in bananaProjectile.GetComponentsInChildren<ParticleSystem>())
                {
                    UnityEngine.Object.Destroy(item);
                }
                // A lifetime of 50 s, set only if a RemoveAfterSeconds exists on the copy or its
                // children.
                RemoveAfterSeconds removeAfterSeconds = bananaProjectile.GetComponentInChildren<RemoveAfterSeconds>();
                if (removeAfterSeconds)
                {
                    removeAfterSeconds.seconds = 50f;
                }
                // Every motion input is cleared together: huge drag, no gravity and zero impulses
                // and velocity, so the copy stays where it spawns instead of flying like a spear.
                MoveTransform moveTransform = bananaProjectile.GetComponentInChildren<MoveTransform>();
                if (moveTransform)
                {
                    moveTransform.drag = 10000f;
                    moveTransform.gravity = 0f;
                    moveTransform.selfImpulse = new Vector3(0f, 0f, 0f);
                    moveTransform.velocity = new Vector3(0f, 0f, 0f);
                    moveTransform.worldImpulse = new Vector3(0f, 0f, 0f);
                }
                // Range compensation is zeroed as well, so no aiming correction is added to the
                // stationary projectile.
                Compensation compensation = bananaProjectile.GetComponentInChildren<Compensation>();
                if (compensation)
                {
                    compensation.upwardsRangeCompensation = 0;
                    compensation.forwardCompensation = 0;
                }
                // The spawner is added only when the pool has "Smoke Confuse", which was pooled
                // earlier in this method; if not, the banana is still built but spawns nothing.
                if (UPool.MyPool.GetObject("Smoke Confuse"))
                {
                    // USpawner is added as a new component on the copy, and its list holds a
                    // single entry, the pooled smoke object, turned into an array.
                    USpawner confuseSpawner = bananaProjectile.AddComponent<USpawner>();
                    confuseSpawner.objectsToSpawn = new List<GameObject>
                    {
                        UPool.MyPool.GetObject("Smoke Confuse")
                    }.ToArray();
                    // Spawner settings: o_cd 0.5, 40 objects, TriggerType.All.
                    confuseSpawner.o_cd = 0.5f;
                    confuseSpawner.o_numOfObjects = 40;
                    confuseSpawner.o_triggerType = TriggerType.All;
                }
            }

            //copies the confused explosion
            GameObject confuseExplosion = AddPoolObject("confus", "explosions", "E_Expotion");
            // The "confus" explosion is a second E_Expotion copy, tuned only if AddPoolObject
            // returned an object.
            if (confuseExplosion)
            {
                // Particles are removed the same way as for the confusing smoke.
                foreach (var item in confuseExplosion.GetComponentsInChildren<ParticleSystem>())
                {
                    UnityEngine.Object.Destroy(item);
                }
                // Force, radius and damage are all set to 0, so the copy pushes and damages
                // nothing.
                confuseExplosion.GetComponent<Explosion>().force = 0f;
                RemoveAfterSeconds removeAfterSeconds = confuseExplosion.GetComponentInChildren<RemoveAfterSeconds>();
                if (removeAfterSeconds)
                {
                    // Lifetime of 50 s, matching the banana projectile, set only if a
                    // RemoveAfterSeconds exists.
                    removeAfterSeconds.seconds = 50f;
                }
                confuseExplosion.GetComponent<Explosion>().radius = 0f;
                confuseExplosion.GetComponent<Explosion>().damage = 0f;
            }

            //copies the fire effect
            GameObject fireEffect = AddPoolObject("Fireeffect", "effects", "E_FireEffect");
            // The null check keeps a missing fire effect from throwing; fireDamage stays null and
            // the tuning is skipped.
            DamageOverTimeEffect fireDamage = fireEffect != null ? fireEffect.GetComponentInChildren<DamageOverTimeEffect>() : null;
            // Unity's bool conversion is false for a null component, so this block runs only when
            // a damage-over-time component was found on the fire effect.
            if (fireDamage)
            {
                // All three fire values are absolute and replace the copied effect's values: 20
                // per stack, 25 s effect time and a multiplier of 2.
                fireDamage.damagePerStack = 20f;
                fireDamage.effectTime = 25f;
                fireDamage.damageMultiplier = 2f;
            }

            //copies a fire explosion
            GameObject flamethrowerExplosion = AddPoolObject("Flamethrow", "explosions", "E_ExplosionBombCannon");
            // The flamethrower explosion is a bomb-cannon copy, tuned only if AddPoolObject
            // returned an object.
            if (flamethrowerExplosion)
            {
                // The bomb's particles are removed before the fire settings are applied.
                foreach (var item in flamethrowerExplosion.GetComponentsInChildren<ParticleSystem>())
                {
                    UnityEngine.Object.Destroy(item);
                }
                // Force is cut to 15% of the template and pointed upward, while the radius below
                // is a fixed 1.25 rather than a multiplier.
                flamethrowerExplosion.GetComponent<Explosion>().force = flamethrowerExplosion.GetComponent<Explosion>().force * 0.15f;
                flamethrowerExplosion.GetComponent<Explosion>().forceDirection = Explosion.ForceDirection.Up;
                flamethrowerExplosion.GetComponent<Explosion>().radius = 1.25f;
                // fireEffect is created just above; if that copy failed the fire explosion is still
                // built but applies no burning effect.
                if (fireEffect)
                {
                    flamethrowerExplosion.AddComponent<AddObjectEffect>().EffectPrefab = fireEffect.GetComponentInChildren<UnitEffectBase>();
                }
                // Direct damage 40 comes on top of the burning effect linked above when the fire
                // effect exists.
                flamethrowerExplosion.GetComponent<Explosion>().damage = 40f;
                // Team-mates are not ignored, so the flames are not set to spare the same side.
                flamethrowerExplosion.GetComponent<Explosion>().ignoreTeamMates = false;
                // Screen shake is zeroed outright, so repeated flamethrower blasts never shake the
                // camera.
                flamethrowerExplosion.GetComponent<AddScreensShake>().amount = 0f;
                // directory is "Modernization", so this names the flamethrower sound of the
                // category the plug-in registers, like the paths used above.
                flamethrowerExplosion.GetComponent<PlaySoundEffect>().SoundRef = directory + "/flamethrower";
                // Zero scale hides the bomb's leftover visuals; the 1.25 radius is a separate
                // field and is not changed by this line.
                flamethrowerExplosion.GetComponent<Explosion>().transform.localScale *= 0f;
            }
        }
    }
}
