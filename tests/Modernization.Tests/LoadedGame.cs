using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using Landfall.TABS;
using ModernizationPort;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Modernization.Tests
{
    /// <summary>What one load of the plug-in left behind.</summary>
    sealed class Attempt
    {
        public string Log;
        public bool Ready;
        public int Registered;
    }

    /// <summary>
    /// The one game of the test process: first the loads that must fail, each where nothing has
    /// loaded yet, then the load that the other tests share.
    /// </summary>
    static class LoadedGame
    {
        internal static readonly DM.ContentDatabase Content = DM.ContentDatabase.Instance();
        internal static readonly Attempt MissingTemplate, MissingPackage, DamagedPackage, BankConflict, Load;

        static LoadedGame()
        {
            var db = Content.LandfallContentDatabase;
            var clubber = db.GetUnitBlueprints().First(b => b.Entity.Name == "Clubber");
            db.Remove(clubber);
            MissingTemplate = Start();
            db.Add(clubber);

            var package = Path.Combine(AppContext.BaseDirectory, "Modernization.assets.gz");
            var bytes = File.ReadAllBytes(package);
            try {
                File.Delete(package);
                MissingPackage = Start();
                // The same package under another format tag.
                var data = new MemoryStream();
                using (var gzip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress)) gzip.CopyTo(data);
                data.GetBuffer()[7] = (byte)'2';
                var damaged = new MemoryStream();
                using (var gzip = new GZipStream(damaged, CompressionMode.Compress, true)) gzip.Write(data.ToArray());
                File.WriteAllBytes(package, damaged.ToArray());
                DamagedPackage = Start();
            }
            finally { File.WriteAllBytes(package, bytes); }

            var bank = ServiceLocator.GetService<SoundPlayer>().soundBank;
            var categories = bank.Categories;
            bank.Categories = categories.Append(new SoundBankCategory { categoryName = "Modernization" }).ToArray();
            BankConflict = Start();
            bank.Categories = categories;
            // The failed load filled the pool; a new session starts with an empty one.
            typeof(UModLoader.UPool).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

            Load = Start();
            // The first spawn of every unit, whose notes the diagnostics gate lets through once.
            if (Load.Ready) SpawnAll(out _);
        }

        internal static void Ensure() { if (!Load.Ready) throw new InvalidOperationException("The plug-in did not load:\n" + Load.Log); }

        // Loads the plug-in as the loader does: its class on a new object, whose Awake and Start then run.
        static Attempt Start()
        {
            var log = Capture(() => { new GameObject("BepInEx_Manager").AddComponent<PortPlugin>(); Frame.Step(); });
            return new Attempt { Log = log, Ready = PortPlugin.Ready, Registered = Registered() };
        }

        /// <summary>Units and factions of the plug-in in the content database and in the asset map.</summary>
        internal static int Registered()
        {
            var db = Content.LandfallContentDatabase;
            var assets = (System.Collections.IDictionary)HarmonyLib.AccessTools.Field(typeof(DM.AssetLoader), "m_nonStreamableAssets").GetValue(Content.AssetLoader);
            return db.GetUnitBlueprints().Count(b => b.name.StartsWith("Modernization/")) + db.GetFactions().Count(f => f.name.StartsWith("Modernization/")) + assets.Count;
        }

        internal static string Capture(Action action)
        {
            var previous = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { action(); } finally { Console.SetOut(previous); }
            return writer.ToString();
        }

        internal static UnitBlueprint Blueprint(string name)
        {
            Ensure();
            return Content.LandfallContentDatabase.GetUnitBlueprints().First(b => b.name == UModLoader.UFunctions.ModNamify(name));
        }

        internal static UnitBlueprint Vanilla(string name)
        {
            return Content.LandfallContentDatabase.GetUnitBlueprints().First(b => b.name == name);
        }

        static string spawnLog;
        static readonly System.Collections.Generic.Dictionary<UnitBlueprint, GameObject[]> all = new System.Collections.Generic.Dictionary<UnitBlueprint, GameObject[]>();

        /// <summary>Every unit that the plug-in created, spawned once through the game's spawn, and what that logged.</summary>
        internal static System.Collections.Generic.Dictionary<UnitBlueprint, GameObject[]> SpawnAll(out string log)
        {
            Ensure();
            if (spawnLog == null)
            {
                float x = 0f;
                spawnLog = Capture(() => { foreach (var unit in UModLoader.ULoader.CreatedUnits) all[unit] = Spawn(unit, Team.Red, x += 20f); });
            }
            log = spawnLog;
            return all;
        }

        /// <summary>Spawns a blueprint through the game's own spawn and runs the frame in which its Start runs.</summary>
        internal static GameObject[] Spawn(UnitBlueprint blueprint, Team team = Team.Red, float x = 0f)
        {
            var spawned = blueprint.Spawn(new Vector3(x, 0f, 0f), Quaternion.identity, team);
            Frame.Step();
            return spawned;
        }
    }
}
