// Stand-in for the game's content database, entities, factions, localisation and services, written from
// the mod's callers. The private fields that the port reaches by reflection keep their names.
using System;
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS;
using UnityEngine;

[Serializable]
public struct DatabaseID : IEquatable<DatabaseID>
{
    public int modID, id;
    public DatabaseID(int modID, int id) { this.modID = modID; this.id = id; }
    public bool Equals(DatabaseID other) { return modID == other.modID && id == other.id; }
    public override bool Equals(object obj) { return obj is DatabaseID other && Equals(other); }
    public override int GetHashCode() { return HashCode.Combine(modID, id); }
    public override string ToString() { return modID + ":" + id; }
}

public interface IDatabaseEntity { DatabaseEntity Entity { get; } }

[Serializable]
public class DatabaseEntity
{
    public DatabaseID GUID;
    public string Name;
    [SerializeField] string m_unlockKey = "";
    public Sprite SpriteIcon;
    public DatabaseEntity(DatabaseID guid, string name) { GUID = guid; Name = name; }
    public void SetSpriteIcon(Sprite icon) { SpriteIcon = icon; }
    public DatabaseEntity ShallowCopy() { return (DatabaseEntity)MemberwiseClone(); }
}

public class Faction : ScriptableObject, IDatabaseEntity
{
    [SerializeField] DatabaseEntity m_entity;
    public UnitBlueprint[] Units = new UnitBlueprint[0];
    public bool m_displayFaction;
    public int index;
    public DatabaseEntity Entity { get { return m_entity; } }
    public Faction() { }
    /// <summary>
    /// Unity creates a ScriptableObject through ScriptableObject.CreateInstance, which takes no
    /// constructor arguments, and warns when one is made with new. This stub instead takes the
    /// entity through a constructor.
    /// </summary>
    public Faction(DatabaseEntity entity) { m_entity = entity; }
}

public static class Localizer
{
    public enum Language { LANG_EN_US }
    static readonly Dictionary<Language, Dictionary<string, string>> languages = new Dictionary<Language, Dictionary<string, string>>();
    public static Dictionary<string, string> GetLanguage(Language language)
    {
        if (!languages.TryGetValue(language, out var table)) languages[language] = table = new Dictionary<string, string>();
        return table;
    }
}

public static class ServiceLocator
{
    static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
    public static void RegisterService<T>(T service) { services[typeof(T)] = service; }
    public static T GetService<T>() where T : class { return services.TryGetValue(typeof(T), out var s) ? (T)s : null; }
}

namespace Landfall.TABS
{
    public class LandfallUnitDatabase : ScriptableObject
    {
        [SerializeField] List<GameObject> UnitBases = new List<GameObject>();
        public LandfallUnitDatabase() { }
        /// <summary>
        /// As with Faction, Unity would not fill a ScriptableObject through a constructor like this
        /// one; there it comes from CreateInstance.
        /// </summary>
        public LandfallUnitDatabase(IEnumerable<GameObject> bases) { UnitBases.AddRange(bases); }
    }
}

namespace DM
{
    public class AssetLoader
    {
        readonly Dictionary<DatabaseID, UnityEngine.Object> m_nonStreamableAssets = new Dictionary<DatabaseID, UnityEngine.Object>();
        public T LoadAsset<T>(DatabaseID id) where T : UnityEngine.Object { return m_nonStreamableAssets.TryGetValue(id, out var o) ? o as T : null; }
    }

    public class LandfallContentDatabase
    {
        readonly Dictionary<DatabaseID, UnitBlueprint> m_unitBlueprints = new Dictionary<DatabaseID, UnitBlueprint>();
        readonly Dictionary<DatabaseID, Faction> m_factions = new Dictionary<DatabaseID, Faction>();
        internal readonly List<GameObject> weapons = new List<GameObject>(), props = new List<GameObject>(), moves = new List<GameObject>(), bases = new List<GameObject>(), projectiles = new List<GameObject>();

        public IEnumerable<UnitBlueprint> GetUnitBlueprints() { return m_unitBlueprints.Values.ToArray(); }
        public IEnumerable<Faction> GetFactions() { return m_factions.Values.ToArray(); }
        public IEnumerable<GameObject> GetWeapons() { return weapons.ToArray(); }
        public IEnumerable<GameObject> GetCharacterProps() { return props.ToArray(); }
        public IEnumerable<GameObject> GetCombatMoves() { return moves.ToArray(); }
        public IEnumerable<GameObject> GetUnitBases() { return bases.ToArray(); }
        public IEnumerable<GameObject> GetProjectiles() { return projectiles.ToArray(); }
        public UnitBlueprint GetUnitBlueprint(DatabaseID id) { return m_unitBlueprints.TryGetValue(id, out var b) ? b : null; }
        public void Add(UnitBlueprint blueprint) { m_unitBlueprints.Add(blueprint.Entity.GUID, blueprint); }
        internal void Add(Faction faction) { m_factions.Add(faction.Entity.GUID, faction); }
        /// <summary>Stand-in only: takes a vanilla blueprint out of the database, as a game without it would be, and puts it back.</summary>
        public bool Remove(UnitBlueprint blueprint) { return m_unitBlueprints.Remove(blueprint.Entity.GUID); }
    }

    public class ContentDatabase
    {
        static ContentDatabase instance;
        public LandfallContentDatabase LandfallContentDatabase { get; } = new LandfallContentDatabase();
        public AssetLoader AssetLoader { get; } = new AssetLoader();
        public static ContentDatabase Instance() { return instance ?? (instance = VanillaContent.Build()); }
    }
}

namespace TFBGames
{
    [Serializable]
    public class AudioPathData
    {
        public string Category, Sound;
        public float Volume, Pitch;
        public AudioPathData(string category, string sound, float volume, float pitch) { Category = category; Sound = sound; Volume = volume; Pitch = pitch; }
    }
    public class Projectile : MonoBehaviour { }
}
