/*
 * Builds name-indexed lookup tables of the game's native content, then creates, registers and
 * later removes cloned units and factions that carry their own stable IDs. Prepare must run first:
 * it stores the content databases that Register, Rollback and the UFunctions creators read, fills
 * VDic with several spellings of each native asset name, and throws if any required template name
 * fails to resolve. CreateFaction and CreateUnit clone a native object, give it a new identity
 * through Identity, insert it into the database tables through Register, and record it so that
 * Rollback can undo it. UPool keeps prefab copies under one hidden, inactive, persistent root, and
 * USpawner spawns objects and units from a projectile on timers.
 */
using DM;
using Landfall.TABS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UModLoader
{
    public static class ULoader
    {
        /// <summary>
        /// Set by Prepare and null until then, which is how Rollback tells that nothing has been
        /// set up.
        /// </summary>
        internal static DM.ContentDatabase Content;
        internal static DM.LandfallContentDatabase Native;
        /// <summary>
        /// English localisation map, used so that translated display names also become lookup keys.
        /// </summary>
        static private Dictionary<string, string> language;
        /// <summary>
        /// Everything Rollback must undo; Names maps each created GUID to its plain name for
        /// ModName.
        /// </summary>
        internal static readonly List<UnitBlueprint> CreatedUnits = new List<UnitBlueprint>();
        internal static readonly List<Faction> CreatedFactions = new List<Faction>();
        internal static readonly Dictionary<DatabaseID, string> Names = new Dictionary<DatabaseID, string>();
        /// <summary>
        /// The first half of every GUID that Identity builds; the second half is a hash of kind and
        /// name.
        /// </summary>
        const int ModId = 1459449901;

        /// <summary>
        /// Maps a category to a case-insensitive name-to-asset table; the categories are fixed in
        /// Prepare, and Add ignores any other category.
        /// </summary>
        public static Dictionary<string, Dictionary<string, object>> VDic { get; private set; }
        /// <summary>
        /// Holds created content by plain name; the inner dictionaries throw on a repeated name.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, object>>> MDic { get; private set; }

        internal static void Prepare(DM.ContentDatabase content)
        {
            Content = content; Native = content.LandfallContentDatabase;
            VDic = new Dictionary<string, Dictionary<string, object>>();
            foreach (var m in new[] { "blueprints", "weapons", "clothes", "moves", "bases", "explosions", "effects" })
                VDic.Add(m, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));
            MDic = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>
            {
                ["Modernization"] = new Dictionary<string, Dictionary<string, object>>
                {
                    ["blueprints"] = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase),
                    ["factions"] = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                }
            };
            language = Localizer.GetLanguage(Localizer.Language.LANG_EN_US);
            // Each blueprint is keyed by its internal name and, when one exists, by its English
            // translation.
            foreach (var item in Native.GetUnitBlueprints())
            {
                Add("blueprints", item.Entity.Name, item);
                if (language.TryGetValue(item.Entity.Name, out var translated)) Add("blueprints", translated, item);
            }
            Index("weapons", Native.GetWeapons());
            Index("clothes", Native.GetCharacterProps());
            Index("moves", Native.GetCombatMoves());
            Index("bases", Native.GetUnitBases());
            foreach (var item in Native.GetProjectiles()) if (item) Add("projectiles-unused", item.name, item);
            foreach (var item in Resources.FindObjectsOfTypeAll<Explosion>()) if (item) Add("explosions", item.gameObject.name, item.gameObject);
            // Effects are stored as their root object, keyed both by the effect's own object name
            // and by the root's name.
            foreach (var item in Resources.FindObjectsOfTypeAll<UnitEffectBase>())
                if (item && item.gameObject) { Add("effects", item.gameObject.name, item.gameObject.transform.root.gameObject); Add("effects", item.transform.root.name, item.gameObject.transform.root.gameObject); }
            // Makes CavalryKnight resolve even if only one of the other spellings exists.
            Alias("blueprints", "CavalryKnight", "Cavalry", "Cavalry Knight");
            ModernizationPort.NativeTemplateAdapter.Apply();
            // Each item is a [category, name] pair, and every unresolved pair is reported as
            // category/name. A category that is not in VDic throws KeyNotFoundException here
            // instead.
            var missing = ModernizationPort.RequiredTemplates.Items.Where(pair => !VDic[pair[0]].ContainsKey(pair[1])).Select(pair => pair[0] + "/" + pair[1]).ToArray();
            if (missing.Length > 0) throw new MissingMemberException("Vanilla templates unavailable: " + string.Join(", ", missing));
            ModernizationPort.PortPlugin.Info("Template preflight complete: " + ModernizationPort.RequiredTemplates.Items.Length + " required names resolved.");
        }
        /// <summary>
        /// Each object is keyed by its own name, and also by the entity name and translation of
        /// every component, including those on inactive children, that is an IDatabaseEntity. All
        /// of these keys lead to the top-level object.
        /// </summary>
        static void Index(string category, IEnumerable<GameObject> objects)
        {
            foreach (var obj in objects)
                if (obj)
                {
                    Add(category, obj.name, obj);
                    foreach (var component in obj.GetComponentsInChildren<Component>(true))
                        if (component is IDatabaseEntity entity && entity.Entity != null)
                        {
                            Add(category, entity.Entity.Name, obj);
                            if (language.TryGetValue(entity.Entity.Name, out var translated)) Add(category, translated, obj);
                        }
                }
        }
        /// <summary>
        /// The first value stored under a key wins, and later ones are ignored. For "CP_Move_Big
        /// Hat" the keys are "CP_Move_Big Hat", "Big Hat", "BigHat" and "CP_Move_BigHat".
        /// </summary>
        static void Add(string category, string key, object value)
        {
            // Empty keys and unknown categories are dropped silently.
            if (string.IsNullOrEmpty(key) || !VDic.TryGetValue(category, out var entries)) return;
            key = key.Replace("(Clone)", "").Trim();
            if (!entries.ContainsKey(key)) entries.Add(key, value);
            var trimmed = key; bool changed;
            // After each strip the scan restarts from the first prefix, so stacked prefixes such
            // as CP_ followed by Move_ are all removed.
            do { changed = false; foreach (var prefix in new[] { "CP_", "P_", "W_", "WP_", "Move_", "E_", "B_" })
                    if (trimmed.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) { trimmed = trimmed.Substring(prefix.Length); changed = true; break; }
            } while (changed);
            if (!entries.ContainsKey(trimmed)) entries.Add(trimmed, value);
            var compact = trimmed.Replace(" ", ""); if (!entries.ContainsKey(compact)) entries.Add(compact, value);
            var keyCompact = key.Replace(" ", ""); if (!entries.ContainsKey(keyCompact)) entries.Add(keyCompact, value);
        }
        /// <summary>
        /// An existing key is left alone. The first alternative that is present supplies the value;
        /// if none is present, nothing is added. An unknown category throws.
        /// </summary>
        internal static void Alias(string category, string key, params string[] alternatives)
        {
            var entries = VDic[category]; if (entries.ContainsKey(key)) return;
            foreach (var alternative in alternatives) if (entries.TryGetValue(alternative, out var value)) { entries.Add(key, value); return; }
        }
        /// <summary>
        /// A 32-bit FNV-1a hash over the string's UTF-16 chars. The mask clears the sign bit, so
        /// the result lies between 0 and int.MaxValue and the same text always gives the same ID.
        /// </summary>
        static int StableId(string text)
        {
            unchecked
            {
                uint h = 2166136261u;
                foreach (char c in text) { h ^= c; h *= 16777619u; }
                return (int)(h & int.MaxValue);
            }
        }
        /// <summary>
        /// Writes the new GUID and name into the copy returned by ShallowCopy, then installs it
        /// through reflection in the owner's private m_entity field. Putting the kind in the hashed
        /// text lets a unit and a faction share a name. Names.Add throws if the same kind and name
        /// are used twice before Rollback clears it.
        /// </summary>
        internal static void Identity(IDatabaseEntity owner, string kind, string name)
        {
            var old = owner.Entity; var entity = old.ShallowCopy();
            entity.GUID = new DatabaseID(ModId, StableId(kind + "/" + name));
            entity.Name = name;
            var unlockKey = HarmonyLib.AccessTools.Field(typeof(DatabaseEntity), "m_unlockKey");
            unlockKey.SetValue(entity, "");
            HarmonyLib.AccessTools.Field(owner.GetType(), "m_entity").SetValue(owner, entity);
            Names.Add(entity.GUID, name);
        }
        /// <summary>
        /// field names the private dictionary of the native database to insert into. Both that
        /// table and the asset loader's map are checked before anything is added.
        /// </summary>
        internal static void Register(IDatabaseEntity entity, UnityEngine.Object obj, string field)
        {
            var table = (IDictionary)HarmonyLib.AccessTools.Field(typeof(LandfallContentDatabase), field).GetValue(Native);
            var assets = (IDictionary)HarmonyLib.AccessTools.Field(Content.AssetLoader.GetType(), "m_nonStreamableAssets").GetValue(Content.AssetLoader);
            if (table.Contains(entity.Entity.GUID) || assets.Contains(entity.Entity.GUID)) throw new InvalidOperationException("Modernization ID already registered: " + entity.Entity.Name);
            table.Add(entity.Entity.GUID, obj);
            // If the second insert fails, the first is removed so that the two maps keep the same
            // set of GUIDs.
            try { assets.Add(entity.Entity.GUID, obj); }
            catch { table.Remove(entity.Entity.GUID); throw; }
        }
        /// <summary>
        /// Undoes every created unit and faction: takes the units out of every faction's array,
        /// removes their GUIDs from both maps, destroys the objects and clears the tracking lists. It does nothing before Prepare has run.
        /// </summary>
        internal static void Rollback()
        {
            if (Content == null) return;
            var assets = (System.Collections.IDictionary)HarmonyLib.AccessTools.Field(Content.AssetLoader.GetType(), "m_nonStreamableAssets").GetValue(Content.AssetLoader);
            // Created units are stripped from every native faction's array before their blueprints
            // are destroyed.
            foreach (var faction in Native.GetFactions()) if (faction) faction.Units = faction.Units.Except(CreatedUnits).ToArray();
            foreach (var unit in CreatedUnits) { ((System.Collections.IDictionary)HarmonyLib.AccessTools.Field(typeof(LandfallContentDatabase), "m_unitBlueprints").GetValue(Native)).Remove(unit.Entity.GUID); assets.Remove(unit.Entity.GUID); UnityEngine.Object.Destroy(unit); }
            foreach (var faction in CreatedFactions) { ((System.Collections.IDictionary)HarmonyLib.AccessTools.Field(typeof(LandfallContentDatabase), "m_factions").GetValue(Native)).Remove(faction.Entity.GUID); assets.Remove(faction.Entity.GUID); UnityEngine.Object.Destroy(faction); }
            // Clearing Names lets a later run create the same names again without Identity
            // throwing.
            CreatedUnits.Clear(); CreatedFactions.Clear(); Names.Clear();
        }
    }
    public static class UFunctions
    {
        public static string AssemName() { return "Modernization"; }
        public static string ModNamify(string name) { return AssemName() + "/" + name; }
        /// <summary>
        /// Created entities read as "Modernization/name", others as their own name, and null as an
        /// empty string.
        /// </summary>
        public static string ModName(DatabaseEntity entity)
        {
            return entity != null && ULoader.Names.TryGetValue(entity.GUID, out var name) ? ModNamify(name) : entity?.Name ?? "";
        }
        /// <summary>
        /// The template is the first native faction whose m_displayFaction is set; First throws if
        /// there is none. Identity must run before Register, because Register reads the new GUID.
        /// </summary>
        public static Faction CreateFaction(string name, UnitBlueprint[] units, Sprite icon)
        {
            var source = ULoader.Native.GetFactions().First(x => x && x.m_displayFaction);
            var faction = UnityEngine.Object.Instantiate(source);
            ULoader.Identity(faction, "faction", name);
            faction.name = ModNamify(name);
            // A null unit array becomes an empty one.
            faction.Units = units ?? new UnitBlueprint[0];
            faction.m_displayFaction = true;
            // The new faction's index equals the faction count read before registration.
            faction.index = ULoader.Native.GetFactions().Count();
            if (icon) faction.Entity.SetSpriteIcon(icon);
            ULoader.Register(faction, faction, "m_factions");
            ULoader.CreatedFactions.Add(faction);
            ULoader.MDic[AssemName()]["factions"].Add(name, faction);
            return faction;
        }
        /// <summary>
        /// The voice bundle is instantiated separately and marked DontSave. The unit is appended to
        /// the faction by rebuilding its array, after it has been registered.
        /// </summary>
        public static UnitBlueprint CreateUnit(string name, UnitBlueprint original, Faction faction, Sprite icon = null)
        {
            var unit = UnityEngine.Object.Instantiate(original);
            ULoader.Identity(unit, "unit", name);
            unit.name = ModNamify(name);
            if (original.voiceBundle) { unit.voiceBundle = UnityEngine.Object.Instantiate(original.voiceBundle); unit.voiceBundle.hideFlags = HideFlags.DontSave; }
            unit.SetNoCustomRider();
            if (icon) unit.Entity.SetSpriteIcon(icon);
            ULoader.Register(unit, unit, "m_unitBlueprints");
            ULoader.CreatedUnits.Add(unit);
            ULoader.MDic[AssemName()]["blueprints"].Add(name, unit);
            var units = faction.Units.ToList();
            units.Add(unit);
            faction.Units = units.ToArray();
            return unit;
        }
    }
    public sealed class UPool
    {
        private static UPool instance;
        /// <summary>
        /// Created lazily on first access; the constructor makes the persistent root.
        /// </summary>
        public static UPool MyPool { get { return instance ?? (instance = new UPool()); } }
        private readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        private readonly GameObject root;

        private UPool()
        {
            // The root is inactive, hidden, not saved, and kept across scene loads, so pooled
            // objects stay inactive in the hierarchy until they are cloned out.
            root = new GameObject("Modernization prefab pool");
            root.SetActive(false);
            root.hideFlags = HideFlags.HideAndDontSave;
            UnityEngine.Object.DontDestroyOnLoad(root);
        }
        /// <summary>
        /// With clone false, the given object itself is moved under the root. It is stored under
        /// the plain name but renamed with the prefix, and a repeated name, ignoring case, throws.
        /// </summary>
        public GameObject AddObject(string name, GameObject original, bool clone = true, HideFlags flags = HideFlags.DontSave)
        {
            var instance = clone ? UnityEngine.Object.Instantiate(original, root.transform) : original;
            instance.transform.SetParent(root.transform, false);
            instance.name = UFunctions.ModNamify(name);
            instance.hideFlags = flags;
            objects.Add(name, instance);
            return instance;
        }
        /// <summary>
        /// Throws KeyNotFoundException for an unknown name.
        /// </summary>
        public GameObject GetObject(string name) { return objects[name]; }

        /// <summary>
        /// Makes an inactive copy under the root without recording it in the name table.
        /// </summary>
        internal GameObject ClonePrivate(GameObject original)
        {
            var clone = UnityEngine.Object.Instantiate(original, root.transform);
            clone.hideFlags = HideFlags.DontSave;
            return clone;
        }
    }
    /// <summary>
    /// Runs two independent timer chains on a projectile: the o_ fields spawn plain objects and the
    /// u_ fields spawn units for the owning team. o_numOfObjects defaults to 0, so no objects spawn
    /// unless it is set.
    /// </summary>
    public sealed class USpawner : MonoBehaviour
    {
        public GameObject[] objectsToSpawn;
        public UnitBlueprint[] unitsToSpawn;
        public float u_startDelay, u_cd;
        public TriggerType u_triggerType;
        public int u_numOfObjects = 1;
        public int o_numOfObjects;
        public float o_startDelay, o_cd;
        public TriggerType o_triggerType;
        private ProjectileHit hit;
        private TeamHolder holder;
        private float counter, delayCounter, o_counter, o_startDelayCounter;
        private int iterations, o_iterations;
        /// <summary>
        /// Removes itself when there is no ProjectileHit in its children or no TeamHolder in its
        /// parents.
        /// </summary>
        void Start() { hit = GetComponentInChildren<ProjectileHit>(); holder = GetComponentInParent<TeamHolder>(); if (!hit || !holder) Destroy(this); }
        /// <summary>
        /// Still needs hit.done, Moving needs it false, and any other type always passes.
        /// </summary>
        static bool Satisfied(TriggerType type, ProjectileHit hit)
        {
            switch (type)
            {
                case TriggerType.Still: return hit.done;
                case TriggerType.Moving: return !hit.done;
                default: return true;
            }
        }
        void Update()
        {
            if (!hit || !holder) return;
            // The object delay advances only in frames where the trigger holds. Once the delay is
            // passed, the cooldown advances every frame. With o_startDelay 0.5, o_cd 1 and
            // o_numOfObjects 2, the first spawn comes a little over a second after the delay and
            // the second about a second later.
            if (Satisfied(o_triggerType, hit)) o_startDelayCounter += Time.deltaTime;
            if (o_startDelayCounter > o_startDelay) o_counter += Time.deltaTime;
            if (o_counter > o_cd && objectsToSpawn != null && objectsToSpawn.Length != 0 && o_iterations < o_numOfObjects)
            {
                o_counter = 0f; o_iterations++;
                for (int i = 0; i < objectsToSpawn.Length; i++) if (objectsToSpawn[i]) Instantiate(objectsToSpawn[i], transform.position, transform.rotation);
            }
            // Unlike the object chain, the unit delay and cooldown advance only in frames where
            // the unit trigger holds.
            if (!Satisfied(u_triggerType, hit)) return;
            delayCounter += Time.deltaTime; if (delayCounter <= u_startDelay) return;
            counter += Time.deltaTime; if (counter <= u_cd || iterations >= u_numOfObjects) return;
            if (unitsToSpawn == null || unitsToSpawn.Length == 0) return;
            counter = 0f; iterations++;
            // Each blueprint is spawned at this transform for the holder's team.
            for (int i = 0; i < unitsToSpawn.Length; i++) { var blueprint = unitsToSpawn[i]; if (blueprint) ModernizationPort.PortRuntime.SpawnNative(blueprint, transform.position, transform.rotation, holder.team); }
        }
    }
}
