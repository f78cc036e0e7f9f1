/*
 * Patches the game's unit and ranged-weapon lifecycle with Harmony so that units whose blueprint
 * entity GUID is listed in ULoader.Names get ported setup, and maps legacy numeric indices to
 * vanilla templates. For such units, Unit Start swaps in a per-unit entity first; afterwards it
 * hardens indestructible structures and runs CodeAfterSpawn once, guarded by a flag on
 * PortUnitState. Each projectile that an owned unit's RangeWeapon configures is tagged with
 * PortProjectile and passed to EditProjectiles, and then renderers under PortVisual markers are
 * switched back on. LegacyMagazine stores starting ammo and a reload sound, which the RangeWeapon
 * Start and Reload hooks apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ModernizationPort {
	/// <summary>
	/// Both hooks act only on owned units, and the postfix also waits for PortPlugin.Ready;
	/// exceptions from the after-spawn step are reported and not rethrown.
	/// </summary>
	[HarmonyLib.HarmonyPatch (typeof (Landfall.TABS.Unit), "Start")]
	static class UnitStartHook {
		/// <summary>
		/// Runs before the original Start body, so the unit already holds its own ShallowCopy of
		/// the blueprint entity when that body executes; this step is not gated by
		/// PortPlugin.Ready.
		/// </summary>
		static void Prefix (Landfall.TABS.Unit __instance)
		{ if (PortRuntime.Owns (__instance)) PortRuntime.SetIdentity (__instance); }

		static void Postfix (Landfall.TABS.Unit __instance)
		{
			if (!PortPlugin.Ready || !PortRuntime.Owns (__instance)) return;
			PortRuntime.SecureStructure (__instance);
			var state = PortRuntime.Ensure<PortUnitState> (__instance.gameObject);
			// The flag lives on a component of the unit's GameObject, so a later Start on the same
			// object skips setup. It is set before the call, so a CodeAfterSpawn that throws is
			// not retried.
			if (state.AfterSpawnConfigured) return;
			state.AfterSpawnConfigured = true;
			try {
				PortPlugin.Manager.CodeAfterSpawn (__instance, null);
				// Renderers are re-enabled only after CodeAfterSpawn has finished with the unit.
				PortRuntime.RestoreVisuals (__instance.gameObject);
			} catch (Exception e) { PortPlugin.Report ("After-spawn setup for " + __instance.unitBlueprint.Entity.Name, e); }
		}
	}

	[HarmonyLib.HarmonyPatch (typeof (RangeWeapon), "SetProjectileStats")]
	static class ProjectileHook {
		/// <summary>
		/// Case-insensitive prefix test on the instance name; for example
		/// "Modernization/ROCKET(Clone)" matches, while a null or empty name never does.
		/// </summary>
		static bool IsRocketTemplate (GameObject spawnedObject)
		{
			var name = spawnedObject.name;
			return !string.IsNullOrEmpty (name)
				&& name.StartsWith ("Modernization/rocket", StringComparison.OrdinalIgnoreCase);
		}

		static void Prefix (RangeWeapon __instance, GameObject spawnedObject)
		{
			if (!PortPlugin.Ready || spawnedObject == null) return;
			// The unit from connectedData is used first; when connectedData is unset, the parents
			// are searched for a Unit.
			var owner = __instance.connectedData ? __instance.connectedData.unit
				: __instance.GetComponentInParent<Landfall.TABS.Unit> ();
			// The PortProjectile marker makes a repeated SetProjectileStats on the same object
			// skip all editing.
			if (!PortRuntime.Owns (owner) || spawnedObject.GetComponent<PortProjectile> ()) return;
			spawnedObject.AddComponent<PortProjectile> ();
			var hit = spawnedObject.GetComponentInChildren<ProjectileHit> ();
			// Only rocket templates get a synthetic ProjectileHit. Its damage and force are
			// zeroed, so it adds no hit effect of its own while giving EditProjectiles a component
			// to work on.
			if (!hit && IsRocketTemplate (spawnedObject)) {
				hit = spawnedObject.AddComponent<ProjectileHit> ();
				hit.damage = 0f;
				hit.force = 0f;
				PortDiagnostics.Info (owner,
					"rocket template had no ProjectileHit; added a damage-free one so its EditProjectiles branch can run",
					spawnedObject.name.Replace ("(Clone)", ""));
			}
			// Any other projectile without a ProjectileHit stays tagged with PortProjectile but is
			// left unedited, and a diagnostic is logged.
			if (!hit) {
				PortDiagnostics.Info (owner,
					"projectile has no ProjectileHit; EditProjectiles skipped",
					spawnedObject.name.Replace ("(Clone)", ""));
				return;
			}
			// A failure here is reported under the owner's entity name instead of breaking the
			// weapon's SetProjectileStats call.
			try {
			PortPlugin.Manager.EditProjectiles (spawnedObject, hit, owner, null);
			PortRuntime.RestoreVisuals (spawnedObject);
			} catch (Exception e) { PortPlugin.Report ("Projectile setup for " + owner.unitBlueprint.Entity.Name, e); }
		}
	}

	[HarmonyLib.HarmonyPatch (typeof (RangeWeapon), "Start")]
	static class MagazineStartHook {
		/// <summary>
		/// Writes the private ammo field after the game's own Start. The default StartingAmmo of -1
		/// leaves the game's value in place, while any value of 0 or more overrides it.
		/// </summary>
		static void Postfix (RangeWeapon __instance)
		{
			var m = __instance.GetComponent<LegacyMagazine> ();
			if (m && m.StartingAmmo >= 0)
				HarmonyLib.AccessTools.Field (typeof (RangeWeapon), "ammo").SetValue (__instance, m.StartingAmmo);
		}
	}

	[HarmonyLib.HarmonyPatch (typeof (RangeWeapon), "Reload")]
	static class ReloadHook {
		static void Prefix (RangeWeapon __instance) { PortRuntime.PlayReload (__instance.GetComponent<LegacyMagazine> ()); }
	}

	/// <summary>
	/// A stateless wrapper that writes private UnitBlueprint fields through reflection; each For
	/// call creates a new wrapper over the same blueprint.
	/// </summary>
	public sealed class LegacyBlueprint {
		readonly Landfall.TABS.UnitBlueprint unit;
		LegacyBlueprint (Landfall.TABS.UnitBlueprint value) { unit = value; }
		public static LegacyBlueprint For (Landfall.TABS.UnitBlueprint value) { return new LegacyBlueprint (value); }
		public Landfall.TABS.UnitBlueprint [] Riders {
			get { return unit.UnitRiders; }
			set {
				// SetNoCustomRider is called before the private Riders field is replaced, while
				// the getter reads UnitRiders.
				unit.SetNoCustomRider ();
				HarmonyLib.AccessTools.Field (typeof (Landfall.TABS.UnitBlueprint), "Riders").SetValue (unit, value);
			}
		}
		public string VocalRef {
			get { return unit.VocalRef; }
			set {
				// A VoiceBundle is created on demand when the blueprint has none, and the private
				// vocalPathData field is nulled after every write.
				if (!unit.voiceBundle) unit.voiceBundle = ScriptableObject.CreateInstance<VoiceBundle> ();
				unit.voiceBundle.VocalRef = value;
				HarmonyLib.AccessTools.Field (typeof (Landfall.TABS.UnitBlueprint), "vocalPathData").SetValue (unit, null);
			}
		}
	}

	/// <summary>
	/// A component on the weapon's GameObject, found or added by For. Capacity, ReloadSeconds and
	/// ShotInterval write straight to the sibling RangeWeapon, while InitialAmmo and ReloadSound
	/// are read later by the Start and Reload hooks.
	/// </summary>
	public sealed class LegacyMagazine : MonoBehaviour {
		public string ReloadSound;
		/// <summary>
		/// -1 means no override.
		/// </summary>
		internal int StartingAmmo = -1;
		/// <summary>
		/// Looked up on every access; these properties require a RangeWeapon on the same
		/// GameObject.
		/// </summary>
		RangeWeapon Weapon { get { return GetComponent<RangeWeapon> (); } }
		public static LegacyMagazine For (RangeWeapon weapon)
		{
			if (!weapon) throw new ArgumentNullException ("weapon");
			return PortRuntime.Ensure<LegacyMagazine> (weapon.gameObject);
		}
		public int InitialAmmo { get { return StartingAmmo; } set { StartingAmmo = value; } }
		/// <summary>
		/// Clamped floors: setting Capacity to 0 stores 1, ReloadSeconds to -2 stores 0, and
		/// ShotInterval to 0 stores 0.001.
		/// </summary>
		public int Capacity { get { return Weapon.magSize; } set { Weapon.magSize = Math.Max (1, value); } }
		public float ReloadSeconds { get { return Weapon.reloadTime; } set { Weapon.reloadTime = Math.Max (0f, value); } }
		public float ShotInterval { get { return Weapon.internalCooldown; } set { Weapon.internalCooldown = Math.Max (0.001f, value); } }
	}

	/// <summary>
	/// Resolves legacy indices to vanilla blueprints, unit bases and weapons, found by name in
	/// ULoader.VDic["blueprints"]; an unmapped index throws NotSupportedException.
	/// </summary>
	public static class LegacyTemplates {
		/// <summary>
		/// Tries each alias in order and returns the first hit; for example, Named("BombThrower",
		/// "Bomb Thrower") falls back to the spaced name. If no alias is present it throws.
		/// </summary>
		static Landfall.TABS.UnitBlueprint Named (params string[] names)
		{
			foreach (var name in names) {
				object value;
				if (UModLoader.ULoader.VDic ["blueprints"].TryGetValue (name, out value)) return (Landfall.TABS.UnitBlueprint)value;
			}
			throw new MissingMemberException ("Required vanilla blueprint: " + string.Join (" / ", names));
		}
		public static Landfall.TABS.UnitBlueprint Blueprint (int legacyIndex)
		{
			switch (legacyIndex) {
			case 17: return Named ("Healer");
			case 81: return Named ("Cavalry");
			default: throw new NotSupportedException ("Unmapped legacy blueprint " + legacyIndex);
			}
		}
		static string LegacyBaseName (int legacyIndex)
		{
			switch (legacyIndex) {
			case 4: return "Catapult_1";
			case 12: return "Cannon_1";
			case 13: return "Stiffy_1";
			default: return null;
			}
		}
		/// <summary>
		/// Case-insensitive exact name match; a null name or an unavailable list gives null.
		/// </summary>
		static GameObject NativeBaseByName (string prefabName)
		{
			if (string.IsNullOrEmpty (prefabName)) return null;
			var bases = NativeBaseList ();
			for (int i = 0; bases != null && i < bases.Count; i++) {
				var candidate = bases [i];
				if (candidate && string.Equals (candidate.name, prefabName, StringComparison.OrdinalIgnoreCase)) return candidate;
			}
			return null;
		}
		/// <summary>
		/// Kept after the first successful load; a failed load is tried again on the next call.
		/// </summary>
		static Landfall.TABS.LandfallUnitDatabase dbAsset;
		/// <summary>
		/// Reads the private UnitBases field; any exception, or a value that is not a list of
		/// GameObjects, gives null.
		/// </summary>
		static System.Collections.Generic.IList<GameObject> NativeBaseList ()
		{
			try {
				if (!dbAsset) dbAsset = Resources.Load<Landfall.TABS.LandfallUnitDatabase> ("Landfall Unit Database");
				if (!dbAsset) return null;
				return HarmonyLib.AccessTools.Field (typeof (Landfall.TABS.LandfallUnitDatabase), "UnitBases")
					.GetValue (dbAsset) as System.Collections.Generic.IList<GameObject>;
			} catch (Exception) { return null; }
		}
		/// <summary>
		/// Positional lookup; a negative or out-of-range index gives null instead of throwing.
		/// </summary>
		static GameObject NativeBase (int legacyIndex)
		{
			var bases = NativeBaseList ();
			return bases == null || legacyIndex < 0 || legacyIndex >= bases.Count ? null : bases [legacyIndex];
		}
		/// <summary>
		/// Falls back in three stages: the database entry at that position, then a base whose name
		/// matches the legacy prefab name (12 gives "Cannon_1"), then the UnitBase of a named
		/// vanilla blueprint. Only 4, 12 and 13 reach the last stage; any other index throws there.
		/// </summary>
		public static GameObject Base (int legacyIndex)
		{
			var native = NativeBase (legacyIndex);
			if (native) return native;
			var namedBase = NativeBaseByName (LegacyBaseName (legacyIndex));
			if (namedBase) return namedBase;
			switch (legacyIndex) {
			case 4: return Named ("Wheelbarrow").UnitBase;
			case 12: return Named ("Cannon").UnitBase;
			case 13: return Named ("Stiffy").UnitBase;
			default: throw new NotSupportedException ("Unmapped legacy base " + legacyIndex);
			}
		}
		/// <summary>
		/// Indices 44 and 70 both resolve to the Musketeer's weapon.
		/// </summary>
		public static GameObject Weapon (int legacyIndex)
		{
			Landfall.TABS.UnitBlueprint owner;
			switch (legacyIndex) {
			case 2: owner = Named ("Archer"); break;
			case 14: owner = Named ("Cannon"); break;
			case 44: owner = Named ("Musketeer"); break;
			case 49: owner = Named ("BombThrower", "Bomb Thrower"); break;
			case 50: owner = Named ("BombCannon", "Bomb Cannon"); break;
			case 70: owner = Named ("Musketeer"); break;
			default: throw new NotSupportedException ("Unmapped legacy weapon " + legacyIndex);
			}
			// The fallback search also covers inactive children.
			var weapon = owner.RightWeapon;
			if (!weapon && owner.UnitBase) {
				// Fall back to the first ranged weapon found under the unit base.
				var child = owner.UnitBase.GetComponentInChildren<RangeWeapon> (true);
				if (child) weapon = child.gameObject;
			}
			if (!weapon) throw new MissingMemberException ("Vanilla weapon unavailable: " + owner.Entity.Name);
			return weapon;
		}
		/// <summary>
		/// Resolves every mapped weapon, base and blueprint index and throws on the first one that
		/// is missing. A weapon must also carry a RangeWeapon on the returned object itself, not
		/// just in its children.
		/// </summary>
		internal static void Validate ()
		{
			foreach (var id in new [] { 2, 14, 44, 49, 50, 70 }) {
				var weapon = Weapon (id);
				if (!weapon.GetComponent<RangeWeapon> ()) throw new MissingMemberException ("Template is not a ranged weapon: " + weapon.name);
			}
			Base (4); Base (12); Base (13); Blueprint (17); Blueprint (81);
		}
	}

	/// <summary>
	/// Per-unit bookkeeping added through Ensure. It owns the private projectile clones made by
	/// IsolateProjectile and destroys them when the unit's GameObject is destroyed.
	/// </summary>
	public sealed class PortUnitState : MonoBehaviour {
		internal bool SpawnConfigured, AfterSpawnConfigured;
		internal readonly List<GameObject> ProjectilePrefabs = new List<GameObject> ();
		internal int NextPropIndex;
		void OnDestroy ()
		{ foreach (var item in ProjectilePrefabs) if (item) Destroy (item); }
	}

	/// <summary>
	/// Marker for projectiles that ProjectileHook has already handled.
	/// </summary>
	public sealed class PortProjectile : MonoBehaviour { }

	/// <summary>
	/// Marks subtrees whose renderers, inactive ones included, RestoreVisuals switches back on.
	/// </summary>
	public sealed class PortVisual : MonoBehaviour { }

	public static class PortRuntime {
		/// <summary>
		/// Ownership means that the entity's GUID is a key in ULoader.Names; a null blueprint or
		/// null entity gives false.
		/// </summary>
		internal static bool Owns (Landfall.TABS.UnitBlueprint blueprint)
		{ return blueprint && blueprint.Entity != null && UModLoader.ULoader.Names.ContainsKey (blueprint.Entity.GUID); }
		internal static bool Owns (Landfall.TABS.Unit unit)
		{ return unit && Owns (unit.unitBlueprint); }
		internal static void SetIdentity (Landfall.TABS.Unit unit)
		{
			if (!Owns (unit)) return;
			Landfall.TABS.UnitBlueprint original = unit.unitBlueprint;
			// The private m_entity is set to a ShallowCopy of the blueprint's entity instead of
			// the blueprint's own instance.
			HarmonyLib.AccessTools.Field (typeof (Landfall.TABS.Unit), "m_entity").SetValue (unit, original.Entity.ShallowCopy ());
		}

		/// <summary>
		/// Depth-first search that includes the start object itself; the first exact name wins.
		/// </summary>
		public static Transform FindChildRecursive (this Transform parent, string name)
		{
			// For example, if the first and the second child subtrees both contain "Hand", the
			// match under the first child is returned, even when it is deeper.
			if (parent.name == name) return parent;
			for (int i = 0; i < parent.childCount; i++) {
				var result = parent.GetChild (i).FindChildRecursive (name);
				if (result) return result;
			}
			return null;
		}

		/// <summary>
		/// Returns the existing component when one is present, so repeated calls never add a second
		/// T.
		/// </summary>
		public static T Ensure<T> (this GameObject go) where T : Component
		{
			var found = go.GetComponent<T> ();
			return found ? found : go.AddComponent<T> ();
		}
		/// <summary>
		/// An empty or whitespace path clears the foot sound. Any other path must have exactly two
		/// segments: "Steps/Heavy" gives AudioPathData("Steps", "Heavy", 1, 1), while "a" or
		/// "a/b/c" throws FormatException.
		/// </summary>
		public static void SetFootSound (UnitSounds sounds, string path)
		{
			if (!sounds) return;
			if (string.IsNullOrWhiteSpace (path)) { sounds.FootPathData = null; return; }
			var parts = path.Split ('/');
			if (parts.Length != 2) throw new FormatException ("Invalid foot sound: " + path);
			sounds.FootPathData = new TFBGames.AudioPathData (parts [0], parts [1], 1f, 1f);
		}
		/// <summary>
		/// Zeroes extraRange and sets every tile-distance Distance condition to the given range
		/// against enemy units. Delay conditions are made to count even when no unit is in range,
		/// and null event or condition arrays are treated as empty.
		/// </summary>
		public static void SetConditionalRange (ConditionalEvent move, float range)
		{
			move.extraRange = 0f;
			foreach (var instance in (move.events ?? new ConditionalEventInstance [0]))
				foreach (var condition in (instance.conditions ?? new EventCondition [0])) {
					if (condition.conditionType == EventCondition.ConditionType.Distance
						&& condition.valueType == EventCondition.ValueType.TileDistance) {
						condition.value = range;
						condition.rangeType = EventCondition.RangeType.EnemyUnits;
					}
					if (condition.conditionType == EventCondition.ConditionType.Delay)
						condition.onlyCountWhenUnitInRange = false;
				}
		}
		public static GameObject[] SpawnNative (Landfall.TABS.UnitBlueprint blueprint, Vector3 position,
			Quaternion rotation, Landfall.TABS.Team team)
		{
			return blueprint.Spawn (position, rotation, team, 1f);
		}
		/// <summary>
		/// Applies the edit to the first T on the object or its children; when there is none, it
		/// logs a diagnostic naming the type instead of throwing.
		/// </summary>
		internal static void Optional<T> (this GameObject go, Landfall.TABS.Unit unit, Action<T> edit) where T : Component
		{
			var found = go.GetComponentInChildren<T> ();
			if (found) edit (found);
			else PortDiagnostics.Info (unit,
				"projectile has no " + typeof (T).Name + "; that setting is skipped",
				go.name.Replace ("(Clone)", ""));
		}
		/// <summary>
		/// Acts only on owned units whose blueprint health is +Infinity. Infinite or NaN current
		/// health, and max health when nonzero, become StructureHealth, and the health handler is
		/// set invulnerable.
		/// </summary>
		internal static void SecureStructure (Landfall.TABS.Unit unit)
		{
			if (!Owns (unit) || !unit.data || !RuntimeCompatibilityRules.IsIndestructible (unit.unitBlueprint.health)) return;
			var data = unit.data;
			data.health = RuntimeCompatibilityRules.FiniteHealth (data.health);
			if (data.maxHealth != 0f) data.maxHealth = RuntimeCompatibilityRules.FiniteHealth (data.maxHealth);
			if (data.healthHandler) data.healthHandler.SetInvulnerable (true);
		}

		internal static void RestoreVisuals (GameObject go)
		{ foreach (var visual in go.GetComponentsInChildren<PortVisual> (true)) foreach (var renderer in visual.GetComponentsInChildren<Renderer> (true)) renderer.enabled = true; }

		/// <summary>
		/// Resolved lazily once. The flag is set before the lookup, so a failure is reported a
		/// single time and later calls get null.
		/// </summary>
		static System.Reflection.FieldInfo mirroredObjectsField;
		static bool mirroredObjectsFieldResolved;

		static System.Reflection.FieldInfo MirroredObjectsField ()
		{
			if (!mirroredObjectsFieldResolved) {
				mirroredObjectsFieldResolved = true;
				try { mirroredObjectsField = HarmonyLib.AccessTools.Field (typeof (Landfall.TABS.CharacterItem), "m_gameObjects"); }
				catch (Exception firstError) { PortPlugin.Report ("CharacterItem.m_gameObjects is not reachable", firstError); }
			}
			return mirroredObjectsField;
		}

		// Copies the material colours of a clothing item onto each of its
		// mirrored instances.
		internal static void MirrorClothingColours (GameObject cloth)
		{
			if (!cloth) return;
			var field = MirroredObjectsField ();
			if (field == null) return;
			var item = cloth.GetComponent<Landfall.TABS.CharacterItem> ();
			if (!item) return;
			var objects = field.GetValue (item) as GameObject [];
			// Entries from index 1 on are treated as mirrors and index 0 is skipped, so fewer than
			// two entries leaves nothing to copy.
			if (objects == null || objects.Length < 2) return;
			for (int i = 1; i < objects.Length; i++) {
				var mirror = objects [i];
				if (!mirror) continue;
				var masterRenderers = cloth.GetComponentsInChildren<Renderer> (true);
				var mirrorRenderers = mirror.GetComponentsInChildren<Renderer> (true);
				// Renderers and materials are paired by position, so a mirror whose renderer or
				// material count differs is skipped instead of being partly coloured.
				if (masterRenderers.Length != mirrorRenderers.Length) continue;
				for (int r = 0; r < masterRenderers.Length; r++) {
					var sourceMaterials = masterRenderers [r].materials;
					var targetMaterials = mirrorRenderers [r].materials;
					if (sourceMaterials.Length != targetMaterials.Length) continue;
					for (int m = 0; m < sourceMaterials.Length; m++) targetMaterials [m].color = sourceMaterials [m].color;
				}
			}
		}
		/// <summary>
		/// Replaces the weapon's projectile with a private clone stripped of its PooledProjectile
		/// components; the owner's PortUnitState records the clone so it is destroyed along with
		/// the unit.
		/// </summary>
		internal static void IsolateProjectile (RangeWeapon weapon, Landfall.TABS.Unit owner)
		{
			if (!weapon || !weapon.ObjectToSpawn) return;
			var original = weapon.ObjectToSpawn;
			// Only pooled projectiles get a private clone.
			if (!original.GetComponent<PooledProjectile> ()) return;
			var clone = UModLoader.UPool.MyPool.ClonePrivate (original);
			// DestroyImmediate removes these components at once, before the clone is handed to the
			// weapon.
			foreach (var pooled in clone.GetComponentsInChildren<PooledProjectile> (true)) UnityEngine.Object.DestroyImmediate (pooled);
			Ensure<PortUnitState> (owner.gameObject).ProjectilePrefabs.Add (clone);
			weapon.ObjectToSpawn = clone;
		}
		/// <summary>
		/// Appends one "Modernization" category built from ObviZa.Sounds. A second call on the same
		/// bank throws, because the category is already present.
		/// </summary>
		internal static void RegisterSounds (SoundBank bank)
		{
			var categories = (bank.Categories ?? new SoundBankCategory [0]).ToList ();
			if (categories.Any (x => x.categoryName == "Modernization")) throw new InvalidOperationException ("Another Modernization audio category is already installed.");
			// Borrows the mixer group of the first category whose name contains "weapon" in any
			// case, otherwise that of the first category; with no categories the group is null.
			var mixer = categories.FirstOrDefault (x => x.categoryName.IndexOf ("weapon", StringComparison.OrdinalIgnoreCase) >= 0) ?? categories.FirstOrDefault ();
			var sounds = new List<SoundEffectInstance> ();
			foreach (var pair in ObviZa.Sounds) {
				var source = pair.Value; var sound = new SoundEffectInstance ();
				// Copies every public instance field from the source, then sets soundRef to the
				// dictionary key.
				foreach (var field in typeof (SoundEffectInstance).GetFields ()) field.SetValue (sound, field.GetValue (source));
				sound.soundRef = pair.Key; sounds.Add (sound);
			}
			categories.Add (new SoundBankCategory {
				categoryName = "Modernization", soundEffects = sounds.ToArray (), categoryMixerGroup = mixer?.categoryMixerGroup,
				volumeMultiplier = 1f, pitchMultiplier = 1f, minDistanceMultiplier = 1f, maxDistanceMultiplier = 1f
			});
			// Assigns a new array to Categories instead of modifying the old one in place.
			bank.Categories = categories.ToArray ();
		}
		internal static void PlayReload (LegacyMagazine magazine)
		{
			// Nothing plays when there is no magazine, no sound name or no SoundPlayer service.
			if (!magazine || string.IsNullOrEmpty (magazine.ReloadSound)) return;
			var player = ServiceLocator.GetService<SoundPlayer> ();
			if (player) player.PlaySoundEffect (magazine.ReloadSound, 1f, magazine.transform.position, SoundEffectVariations.MaterialType.cloth);
		}
	}

	/// <summary>
	/// Each entry is a two-element pair of dictionary category and template name.
	/// </summary>
	static class RequiredTemplates {
		internal static readonly string [][] Items = {
			new [] { "blueprints", "Cannon" }, new [] { "blueprints", "Cavalry" }, new [] { "blueprints", "CavalryKnight" }, new [] { "blueprints", "Clubber" }, new [] { "blueprints", "Healer" }, new [] { "blueprints", "Musketeer" }, new [] { "blueprints", "Wheelbarrow" },
			new [] { "clothes", "Ancient_Belt001" }, new [] { "clothes", "Ancient_Belt004" }, new [] { "clothes", "Ancient_ChestArmor003" }, new [] { "clothes", "Ancient_Helmet004" }, new [] { "clothes", "Ancient_Shirt002" }, new [] { "clothes", "Halloween_Archer_Glove002" }, new [] { "clothes", "Halloween_Archer_Wrist" }, new [] { "clothes", "Medieval_Pants002" }, new [] { "clothes", "NinjaShoes001" }, new [] { "clothes", "Renaissance_HandGuard" }, new [] { "clothes", "Renaissance_Shirt005" },
			new [] { "explosions", "E_ExplosionBombCannon" }, new [] { "explosions", "E_ExplosionSamuraiGiant" },
			new [] { "moves", "BarrelArmor_ArmLeft" }, new [] { "moves", "BarrelArmor_ArmRight" }, new [] { "moves", "BarrelArmor_ElbowLeft" }, new [] { "moves", "BarrelArmor_ElbowRight" }, new [] { "moves", "BarrelArmor_Head" }, new [] { "moves", "BarrelArmor_Hip" }, new [] { "moves", "BarrelArmor_KneeLeft" }, new [] { "moves", "BarrelArmor_KneeRight" }, new [] { "moves", "BarrelArmor_LegLeft" }, new [] { "moves", "BarrelArmor_LegRight" }, new [] { "moves", "BarrelArmor_Torso" }, new [] { "moves", "CavalryCharge" }, new [] { "moves", "Chukonu_Walk" }, new [] { "moves", "Fencer_Dodge" }, new [] { "moves", "FireBreath" }, new [] { "moves", "FireBreath_Wheelbarrow" }, new [] { "moves", "MinotaurCharge" }, new [] { "moves", "SwordArtParry" }, new [] { "moves", "Wings" },
			new [] { "weapons", "BrawlerAxe" }, new [] { "weapons", "Chukonu" }, new [] { "weapons", "Minigun" }, new [] { "weapons", "Musket" }, new [] { "weapons", "PriestStaff" }, new [] { "weapons", "Shield_Tower" }, new [] { "weapons", "Stick" }, new [] { "weapons", "Sword" }, new [] { "weapons", "Thrower_WheelBarrowApple" }, new [] { "weapons", "Thrown_Spear" }
		};
	}

	public sealed class RotorSpin : MonoBehaviour {
		/// <summary>
		/// Degrees per second about local axes; for example, (0, 360, 0) gives one turn per second
		/// about Y, and the default zero vector leaves the object still.
		/// </summary>
		public Vector3 RotateAxis = Vector3.zero;
		void Update () { transform.Rotate (RotateAxis * Time.deltaTime); }
	}
}
