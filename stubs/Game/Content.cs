// Stand-in for the game's own content: the vanilla templates that the mod looks up by name, each carrying
// the components that the mod reaches on it, the unit database that Resources.Load finds, and the sound
// player with its sound bank. The art is blank: meshes, bones and effects are empty placeholders.
using System;
using System.Linq;
using DM;
using Landfall.TABS;
using UnityEngine;

public static class VanillaContent
{
    static int nextId = 1;
    static LandfallContentDatabase db;

    internal static ContentDatabase Build()
    {
        var content = new ContentDatabase();
        db = content.LandfallContentDatabase;

        // Unit bases; the database list keeps the catapult at legacy index 4, the others are found by name.
        var humanoid = Humanoid("Humanoid_1");
        var horse = Vehicle("Horse_1", 1);
        var wheelbarrow = Vehicle("Wheelbarrow_1", 1);
        var tank = Vehicle("Tank_1", 2);
        var cannonBase = Vehicle("Cannon_1", 1);
        var bases = new[] { humanoid, horse, Humanoid("Humanoid_Heavy_1"), wheelbarrow, Vehicle("Catapult_1", 1), cannonBase, Vehicle("Stiffy_1", 1), tank };
        db.bases.AddRange(bases);
        // Unity's Resources has no Register method. In Unity, Resources.Load finds only assets
        // placed under a Resources folder at build time, while this stub makes the unit database
        // findable by registering it at run time.
        Resources.Register("Landfall Unit Database", new LandfallUnitDatabase(bases) { name = "Landfall Unit Database" });

        // Projectiles.
        var bullet = Projectile("P_MusketBullet", 120f, true);
        bullet.AddComponent<Compensation>();
        bullet.AddComponent<RaycastTrail>().mask = 1;
        var arrow = Projectile("P_Arrow", 60f, true);
        arrow.AddComponent<Compensation>();
        var apple = Projectile("P_Apple", 25f, false);
        apple.AddComponent<ProjectileBounce>();
        var boulder = Projectile("P_Boulder", 30f, false);
        var cannonball = Projectile("P_CannonBall", 80f, true);
        cannonball.GetComponent<ProjectileSound>().SoundRef = "Vanilla/cannonball";
        var spear = Projectile("P_Spear", 40f, false);
        var bomb = Projectile("P_Bomb", 30f, false);
        bomb.AddComponent<AddForce>();
        var harpoon = Projectile("P_Harpoon", 70f, false);
        var rocket = Projectile("P_Rocket", 50f, false);
        var staff = Projectile("P_Heal", 20f, false);
        staff.AddComponent<LineRenderer>();

        // Weapons: ranged ones fire their projectile; the others are held and swung.
        var musket = Ranged("Musket", bullet, 1, 4f);
        var bow = Ranged("Bow", arrow, 1, 1f);
        Ranged("Chukonu", arrow, 10, 3f).GetComponent<HoldingAnimation>().animationHoldingData.relativePosition = new Vector3(0f, 0.3f, 0.5f);
        Ranged("Glock18", bullet, 17, 1.5f);
        Ranged("HarpoonGun", harpoon, 1, 3f);
        Ranged("Minigun_1", bullet, 100, 5f);
        Ranged("PriestStaff", staff, 1, 2f);
        var appleThrower = Ranged("Thrower_WheelBarrowApple", apple, 1, 1f);
        var javelin = Ranged("Javelin_Spear", spear, 1, 2f);
        Ranged("BoulderThrow", boulder, 1, 3f);
        Ranged("FlintlockCaptain_Pistol", bullet, 1, 2f);
        Ranged("Rocket launcher", rocket, 1, 5f);
        var cannon = Ranged("CannonBall_Launcher", cannonball, 1, 5f);
        var bombs = Ranged("Bomb_Throw", bomb, 1, 2f);
        var bombCannon = Ranged("BombCannon_Launcher", bomb, 1, 6f);
        var sword = Melee("Sword");
        var stick = Melee("Stick");
        var axe = Melee("BrawlerAxe");
        var club = Melee("Club");
        var shield = Shield("TowerShield");

        // Clothes, each on the bones of its gear.
        Prop("Ancient_Belt001", UnitRig.GearType.Waist); Prop("Ancient_Belt004", UnitRig.GearType.Misc);
        Prop("Ancient_ChestArmor003", UnitRig.GearType.Torso); Prop("Ancient_Helmet004", UnitRig.GearType.Head);
        Prop("Ancient_Shirt002", UnitRig.GearType.Torso); Prop("Halloween_Archer_Glove002", UnitRig.GearType.Arm);
        Prop("Halloween_Archer_Wrist", UnitRig.GearType.Wrist, "Wrist_Bone"); Prop("Medieval_Pants002", UnitRig.GearType.Leg);
        Prop("Renaissance_HandGuard", UnitRig.GearType.Wrist); Prop("Renaissance_Shirt005", UnitRig.GearType.Torso);
        Prop("executioner_Boots001", UnitRig.GearType.Foot);
        var ninjaShoes = Prop("Ninja_Shoes001", UnitRig.GearType.Foot);
        var hat = Prop("Musketeer_Hat", UnitRig.GearType.Head);

        // Combat moves.
        foreach (var part in new[] { "ArmLeft", "ArmRight", "ElbowLeft", "ElbowRight", "Head", "Hip", "KneeLeft", "KneeRight", "LegLeft", "LegRight", "Torso" })
            Move("BarrelArmor_" + part, typeof(GoToBodyPart), typeof(RotationSpring));
        Move("Chukonu_Walk", typeof(RotationSpring));
        Move("Fencer_Dodge", typeof(DodgeMove), typeof(ConditionalEvent));
        Move("Lay_Down", typeof(DodgeMove), typeof(ConditionalEvent), typeof(RotationSpring), typeof(GoToBodyPart));
        Move("MinotaurCharge", typeof(DodgeMove), typeof(ConditionalEvent));
        Move("SwordArtParry", typeof(BlockMove), typeof(Parry), typeof(ConditionalEvent));
        Move("Wings", typeof(Wings));
        Move("CavalryCharge", typeof(DodgeMove), typeof(ConditionalEvent));
        Move("FireBreath", typeof(ConditionalEvent), typeof(ParticleSystem), typeof(AudioSource));
        Move("FireBreath_Wheelbarrow", typeof(ConditionalEvent), typeof(ParticleSystem), typeof(AudioSource));

        // Explosions and unit effects, found by the engine's search for them.
        Explosion("E_ExplosionBombCannon", 6f); Explosion("E_ExplosionSamuraiGiant", 4f);
        Explosion("E_Leg_TankExplo", 5f); Child(Explosion("E_Expotion", 3f), "Cloud", Vector3.zero, typeof(AddObjectEffect));
        Effect("E_Blowdart"); Effect("E_FireEffect");

        // Blueprints.
        var musketeer = Blueprint("Musketeer", humanoid, 100f, musket, null, hat);
        Blueprint("Archer", humanoid, 60f, bow, null);
        Blueprint("Healer", humanoid, 80f, db.weapons.First(w => w.name == "PriestStaff"), null);
        var cavalry = Blueprint("Cavalry", horse, 400f, sword, null);
        cavalry.SetRiders(Blueprint("Cavalry Rider", humanoid, 100f, sword, null));
        Blueprint("Clubber", humanoid, 80f, club, null);
        var cannonUnit = Blueprint("Cannon", cannonBase, 300f, cannon, null);
        cannonUnit.SetRiders(musketeer);
        var barrow = Blueprint("Wheelbarrow", wheelbarrow, 300f, appleThrower, null);
        barrow.SetRiders(Blueprint("Wheelbarrow Driver", humanoid, 100f, null, null));
        var tankUnit = Blueprint("Tank", tank, 3000f, cannon, null);
        tankUnit.SetRiders(musketeer, musketeer);
        Blueprint("BombThrower", humanoid, 80f, bombs, null);
        Blueprint("BombCannon", cannonBase, 300f, bombCannon, null);
        Blueprint("Stiffy", humanoid, 100f, stick, null);
        Blueprint("Ninja", humanoid, 100f, sword, null, ninjaShoes);
        Blueprint("Samurai", humanoid, 200f, sword, null);
        Blueprint("ShieldBearer", humanoid, 300f, stick, shield);
        Blueprint("Squire", humanoid, 100f, sword, null);
        Blueprint("Knight", humanoid, 200f, sword, null);
        Blueprint("SpearThrower", humanoid, 100f, javelin, null);
        Blueprint("Brawler", humanoid, 150f, axe, null);
        Localizer.GetLanguage(Localizer.Language.LANG_EN_US)["BombThrower"] = "Bomb Thrower";
        Localizer.GetLanguage(Localizer.Language.LANG_EN_US)["SpearThrower"] = "Spear Thrower";

        var faction = new Faction(new DatabaseEntity(new DatabaseID(-1, nextId++), "Medieval")) { name = "Medieval", m_displayFaction = true };
        faction.Units = db.GetUnitBlueprints().Take(4).ToArray();
        db.Add(faction);

        // The sound player and its bank, with the game's own categories.
        var bank = ScriptableObject.CreateInstance<SoundBank>();
        bank.name = "Sound Bank";
        bank.Categories = new[] {
            new SoundBankCategory { categoryName = "Vanilla", soundEffects = new[] { new SoundEffectInstance { soundRef = "cannonball" } } },
            new SoundBankCategory { categoryName = "Weapons", soundEffects = new[] { new SoundEffectInstance { soundRef = "musket" } } } };
        var player = new GameObject("Sound Player").AddComponent<SoundPlayer>();
        player.soundBank = bank;
        ServiceLocator.RegisterService(player);
        return content;
    }

    static GameObject Asset(string name, params Type[] components)
    {
        var go = new GameObject(name, components);
        // Unity has no MarkAsPrefab. In Unity a GameObject made with new at run time is a scene
        // object, not a prefab asset, so this marking only imitates one.
        go.MarkAsPrefab();
        return go;
    }

    static GameObject Child(GameObject parent, string name, Vector3 position, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = position;
        return go;
    }

    // A humanoid with its rig's bones, each a rigidbody, and the unit's own handlers on the root.
    static GameObject Humanoid(string name)
    {
        var root = Asset(name, typeof(DataHandler), typeof(HealthHandler), typeof(RigidbodyHolder), typeof(UnitRig), typeof(HoldingHandler),
            typeof(MovementHandler), typeof(GravityHandler), typeof(RotationHandler), typeof(UnitSounds), typeof(EyeSpawner), typeof(PossesionCamera));
        var hip = Child(root, "Hip", new Vector3(0f, 1f, 0f), typeof(Rigidbody), typeof(CapsuleCollider));
        var torso = Child(hip, "Torso", new Vector3(0f, 0.4f, 0f), typeof(Rigidbody));
        var neck = Child(torso, "Neck", new Vector3(0f, 0.3f, 0f));
        // A humanoid can carry one rider on its back.
        Child(torso, "BackSeat", new Vector3(0f, 0.3f, -0.3f), typeof(MountPos));
        Child(neck, "Head", new Vector3(0f, 0.2f, 0f), typeof(Rigidbody), typeof(SphereCollider));
        foreach (var side in new[] { "Right", "Left" })
        {
            float x = side == "Right" ? 0.3f : -0.3f;
            var shoulder = Child(torso, "Shoulder" + side, new Vector3(x, 0.25f, 0f));
            var arm = Child(shoulder, "Arm" + side, new Vector3(x * 0.5f, -0.2f, 0f), typeof(Rigidbody));
            Child(arm, "Hand" + side, new Vector3(0f, -0.3f, 0.1f), typeof(Rigidbody));
            var leg = Child(hip, "Leg" + side, new Vector3(x * 0.5f, -0.5f, 0f), typeof(Rigidbody));
            Child(leg, "Foot" + side, new Vector3(0f, -0.45f, 0f), typeof(Rigidbody));
        }
        var body = Child(root, "Body", Vector3.zero, typeof(SkinnedMeshRenderer));
        body.GetComponent<SkinnedMeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Skin" };
        body.GetComponent<SkinnedMeshRenderer>().bones = root.GetComponentsInChildren<Rigidbody>(true).Select(r => r.transform).ToArray();
        return root;
    }

    // A vehicle: a body with a rigidbody and the given number of active seats.
    static GameObject Vehicle(string name, int seats)
    {
        var root = Asset(name, typeof(DataHandler), typeof(HealthHandler), typeof(RigidbodyHolder), typeof(UnitRig), typeof(MovementHandler), typeof(GravityHandler), typeof(UnitSounds), typeof(EyeSpawner));
        var body = Child(root, "Hip", new Vector3(0f, 1f, 0f), typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer));
        Child(body, "Torso", new Vector3(0f, 0.5f, 0f), typeof(Rigidbody));
        Child(body, "Head", new Vector3(0f, 1f, 1f), typeof(Rigidbody));
        for (int i = 0; i < seats; i++) Child(body, "Seat" + i, new Vector3(0f, 1.5f, -i), typeof(MountPos));
        // A seat folded away on an inactive part does not count.
        var spare = Child(body, "Spare", Vector3.zero);
        Child(spare, "SpareSeat", Vector3.zero, typeof(MountPos));
        spare.SetActive(false);
        return root;
    }

    static GameObject Projectile(string name, float speed, bool pooled)
    {
        var go = Asset(name, typeof(MoveTransform), typeof(ProjectileHit), typeof(ProjectileSound), typeof(TeamHolder), typeof(Rigidbody), typeof(SphereCollider), typeof(MeshRenderer));
        go.GetComponent<MoveTransform>().selfImpulse = new Vector3(0f, 0f, speed);
        if (pooled) go.AddComponent<PooledProjectile>();
        db.projectiles.Add(go);
        return go;
    }

    static GameObject Held(string name, params Type[] components)
    {
        var go = Asset(name, components.Concat(new[] { typeof(Holdable), typeof(HoldingAnimation), typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer) }).ToArray());
        go.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = name };
        Child(go, "RightHand", new Vector3(0f, 0f, -0.1f));
        Child(go, "LeftHand", new Vector3(0f, 0f, 0.2f));
        db.weapons.Add(go);
        return go;
    }

    static GameObject Ranged(string name, GameObject projectile, int magazine, float reload)
    {
        var go = Held(name, typeof(RangeWeapon), typeof(WeaponForceAnimation));
        var weapon = go.GetComponent<RangeWeapon>();
        weapon.ObjectToSpawn = projectile; weapon.magSize = magazine; weapon.reloadTime = reload; weapon.isRange = true; weapon.maxRange = 60f;
        weapon.SoundRef = "Weapons/musket";
        Child(go, "ShootPosition", new Vector3(0f, 0f, 0.6f), typeof(ShootPosition));
        return go;
    }

    static GameObject Melee(string name)
    {
        var go = Held(name, typeof(MeleeWeapon), typeof(CollisionWeapon), typeof(MeleeWeaponDissarm), typeof(WeaponForceAnimation));
        Child(go, "Block", Vector3.zero, typeof(BlockMove));
        return go;
    }

    static GameObject Shield(string name) { return Held(name, typeof(MeleeWeapon), typeof(CollisionWeapon)); }

    // A prop skinned to bones named for its gear, or to other bones where boneName is given.
    static GameObject Prop(string name, UnitRig.GearType gear, string boneName = null)
    {
        var go = Asset(name, typeof(CharacterItem));
        go.GetComponent<CharacterItem>().GearT = gear;
        var skin = Child(go, "Mesh", Vector3.zero, typeof(SkinnedMeshRenderer)).GetComponent<SkinnedMeshRenderer>();
        skin.sharedMaterial = new Material(Shader.Find("Standard")) { name = name, color = new Color(0.4f, 0.3f, 0.2f) };
        var names = boneName != null ? new[] { boneName } : PropBones(gear);
        skin.bones = names.Select(b => Child(go, b, Vector3.zero).transform).ToArray();
        db.props.Add(go);
        return go;
    }

    static string[] PropBones(UnitRig.GearType gear)
    {
        switch (gear)
        {
            case UnitRig.GearType.Head: return new[] { "M_Head" };
            case UnitRig.GearType.Torso: return new[] { "M_Torso" };
            case UnitRig.GearType.Waist: return new[] { "M_Waist" };
            case UnitRig.GearType.Arm: return new[] { "M_Arm_Right", "M_Arm_Left" };
            case UnitRig.GearType.Wrist: return new[] { "M_Wrist_Right", "M_Wrist_Left" };
            case UnitRig.GearType.Leg: return new[] { "M_Leg_Right", "M_Leg_Left" };
            case UnitRig.GearType.Foot: return new[] { "M_Foot_Right", "M_Foot_Left" };
            default: return new string[0];
        }
    }

    static GameObject Move(string name, params Type[] components)
    {
        var go = Asset(name, components);
        var dodge = go.GetComponent<DodgeMove>();
        if (dodge) dodge.moves = new[] { new CombatMoveDataInstance { force = 5f }, new CombatMoveDataInstance { rigidbodyToMove = CombatMoveDataInstance.RigidBodyToMove.HeadForward, force = 2f } };
        var conditional = go.GetComponent<ConditionalEvent>();
        if (conditional) conditional.events = new[] { new ConditionalEventInstance { conditions = new[] {
            new EventCondition { conditionType = EventCondition.ConditionType.Distance, valueType = EventCondition.ValueType.TileDistance, value = 5f },
            new EventCondition { conditionType = EventCondition.ConditionType.Delay, value = 1f } } } };
        db.moves.Add(go);
        return go;
    }

    static GameObject Explosion(string name, float radius)
    {
        var go = Asset(name, typeof(Explosion), typeof(PlaySoundEffect), typeof(RemoveAfterSeconds), typeof(AddScreensShake), typeof(ParticleSystem));
        go.GetComponent<Explosion>().radius = radius;
        go.GetComponent<PlaySoundEffect>().SoundRef = "Vanilla/cannonball";
        var visual = Child(go, "Visual", Vector3.zero, typeof(MeshRenderer), typeof(PlaySoundEffect));
        visual.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = name, color = new Color(1f, 0.5f, 0f) };
        return go;
    }

    static GameObject Effect(string name)
    {
        var go = Asset(name);
        Child(go, name + "_Effect", Vector3.zero, typeof(DamageOverTimeEffect));
        return go;
    }

    static UnitBlueprint Blueprint(string name, GameObject unitBase, float health, GameObject right, GameObject left, params GameObject[] props)
    {
        var blueprint = new UnitBlueprint(new DatabaseEntity(new DatabaseID(-1, nextId++), name))
        { name = name, UnitBase = unitBase, health = health, RightWeapon = right, LeftWeapon = left, m_props = props, m_propData = props.Select(p => new PropItemData()).ToArray() };
        blueprint.voiceBundle = ScriptableObject.CreateInstance<VoiceBundle>();
        blueprint.voiceBundle.VocalRef = "Vanilla/" + name;
        db.Add(blueprint);
        return blueprint;
    }
}
