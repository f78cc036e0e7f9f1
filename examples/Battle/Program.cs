// The example host: boots the game stand-in with its content, loads the plug-in from Modernization.dll as
// the loader would, then spawns the units named on the command line, lets them attack once and prints
// what came back.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using Landfall.TABS;
using UnityEngine;

// The database is fetched before the plug-in exists, and its LandfallContentDatabase is read only
// after Frame.Step has given the plug-in a frame to run.
var content = DM.ContentDatabase.Instance();
var assembly = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Modernization.dll"));
// First throws if no type in the assembly carries BepInPlugin, so a build without a plug-in class
// stops here.
var pluginType = assembly.GetTypes().First(t => t.GetCustomAttribute<BepInPlugin>() != null);
// AddComponent takes the reflected Type, so the host needs no compile-time reference to the
// plug-in.
new GameObject("BepInEx_Manager").AddComponent(pluginType);
Frame.Step();

var database = content.LandfallContentDatabase;
// Only factions whose asset name starts with Modernization/ are listed; those with
// m_displayFaction off are still printed, with a note.
foreach (var faction in database.GetFactions().Where(f => f.name.StartsWith("Modernization/")))
    Console.WriteLine("Faction " + faction.Entity.Name + ": " + faction.Units.Length + " units" + (faction.m_displayFaction ? "" : " (not displayed)"));

// Element 0 of what Spawn returns is the unit, and later elements are riders, as the Skip(1) below
// reads them.
var enemy = database.GetUnitBlueprints().First(b => b.Entity.Name == "Musketeer").Spawn(new Vector3(0f, 0f, 40f), Quaternion.identity, Team.Blue)[0].GetComponent<Unit>();
// x grows before each spawn, so the first unit stands at x = 10 and the second at x = 20.
float x = 0f;
foreach (var name in args)
{
    // The plug-in's own units come first; a vanilla unit is found by its name too.
    var blueprint = database.GetUnitBlueprints().FirstOrDefault(b => b.name == "Modernization/" + name) ?? database.GetUnitBlueprints().FirstOrDefault(b => b.Entity.Name == name);
    if (!blueprint) { Console.WriteLine("No unit named " + name); continue; }
    var spawned = blueprint.Spawn(new Vector3(x += 10f, 0f, 0f), Quaternion.identity, Team.Red);
    // One frame runs before the unit is read, so the printed state reflects that frame.
    Frame.Step();
    var unit = spawned[0].GetComponent<Unit>();
    Console.WriteLine(name + ": health " + unit.data.health + "/" + unit.data.maxHealth + (unit.data.healthHandler.Invulnerable ? " (invulnerable)" : ""));
    var handler = unit.GetComponentInChildren<HoldingHandler>();
    foreach (var weapon in handler ? new[] { handler.rightObject, handler.leftObject }.Where(w => w) : new GameObject[0])
        Console.WriteLine("  weapon " + weapon.name);
    foreach (var item in unit.GetComponentsInChildren<CharacterItem>())
        Console.WriteLine("  prop " + item.name);
    // A child counts as a move when its name is a prefab name plus (Clone), the suffix Instantiate
    // adds; null prefab slots are skipped.
    foreach (Transform child in unit.transform)
        if (blueprint.objectsToSpawnAsChildren.Any(m => m && child.name == m.name + "(Clone)")) Console.WriteLine("  move " + child.name);
    foreach (var rider in spawned.Skip(1))
        Console.WriteLine("  rider " + rider.name + " on " + rider.GetComponent<Mount>().Seat.name);

    foreach (var range in spawned.SelectMany(s => s.GetComponentsInChildren<RangeWeapon>()))
    {
        var projectiles = range.Attack(enemy);
        // Grouping by name turns four projectiles named A, A, A and B into 3 x A, 1 x B.
        var made = string.Join(", ", projectiles.GroupBy(p => p.name).Select(g => g.Count() + " x " + g.Key));
        Console.WriteLine("  " + range.name + " fired: magazine " + range.Ammo + "/" + range.magSize + ", reload " + range.reloadTime + " s, made " + made);
        for (int i = 0; i < 30; i++) Frame.Step();
        // A destroyed projectile tests false and prints as gone.
        foreach (var projectile in projectiles.Take(3))
            Console.WriteLine("    " + (projectile ? projectile.name + " at " + projectile.transform.position : "a projectile that is gone"));
    }
}
