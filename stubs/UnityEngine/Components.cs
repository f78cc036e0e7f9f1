// Stand-in for the Unity engine's built-in components: renderers, particles, lights, colliders, rigidbodies,
// audio and navigation obstacles. They hold plain data; nothing is drawn, simulated or heard.
using System;
using System.Linq;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum LightProbeUsage { Off, BlendProbes, UseProxyVolume, CustomProvided }
    public enum IndexFormat { UInt16, UInt32 }
}

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent
    {
        /// <summary>
        /// Invoke does nothing in this stub, unlike Unity, where it calls every listener added to
        /// the event.
        /// </summary>
        public void Invoke() { }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshObstacle : Behaviour
    {
        public bool carving;
        public bool carveOnlyStationary = true;
        public Vector3 size = Vector3.one;
        public Vector3 center;
    }
}

namespace UnityEngine
{
    public enum LineAlignment { View, TransformZ }
    public enum MotionVectorGenerationMode { Camera, Object, ForceNoMotion }
    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }

    public class Renderer : Component
    {
        bool on = true;
        public bool enabled { get { return on; } set { on = value; } }
        public Material[] sharedMaterials = new Material[0];
        [NonSerialized] Material[] instances;
        public Material sharedMaterial
        {
            get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
            set { sharedMaterials = new[] { value }; instances = null; }
        }
        // Reading materials makes this renderer's own copies, as the engine does.
        public Material[] materials
        {
            get
            {
                if (instances == null || instances.Length != sharedMaterials.Length)
                    instances = sharedMaterials.Select(m => m ? new Material(m) : null).ToArray();
                sharedMaterials = instances;
                return instances.ToArray();
            }
            set { sharedMaterials = value ?? new Material[0]; instances = sharedMaterials; }
        }
        public Material material
        {
            get { var m = materials; return m.Length > 0 ? m[0] : null; }
            set { materials = new[] { value }; }
        }
        public bool receiveShadows = true;
        public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
        public MotionVectorGenerationMode motionVectorGenerationMode;
        public Rendering.LightProbeUsage lightProbeUsage;
        public bool allowOcclusionWhenDynamic = true;
        public int rendererPriority;
    }

    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { public Mesh sharedMesh; public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } } }
    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones = new Transform[0];
        public Mesh sharedMesh;
    }
    public class TrailRenderer : Renderer
    {
        // A new trail draws with the engine's default line material.
        public TrailRenderer() { sharedMaterials = new[] { new Material(Shader.Find("Sprites/Default")) { name = "Default-Line" } }; }
        public float time = 5f, startWidth = 1f, endWidth = 1f, minVertexDistance = 0.1f, shadowBias;
        public Color startColor = Color.white, endColor = Color.white;
        public bool autodestruct, emitting = true;
        public LineAlignment alignment;
    }
    public class LineRenderer : Renderer { public float startWidth = 1f, endWidth = 1f; public Color startColor = Color.white, endColor = Color.white; }
    public class ParticleSystemRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public float playbackSpeed = 1f;
        public float startSize = 1f, startLifetime = 5f, startSpeed = 5f;
        public float simulationSpeed = 1f;
        public bool loop = true;
        public Color startColor = Color.white;
        public float collisionBounce = 1f, collisionColliderForce;
        public bool collisionEnabled, collisionDynamic = true;
        public int collidesWith = -1;
        public int emissionCount;
        [NonSerialized] public int timesPlayed;
        public bool isPlaying { get; private set; }
        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            isPlaying = true; timesPlayed++; emissionCount++;
            if (withChildren) foreach (var child in GetComponentsInChildren<ParticleSystem>(true)) if (child != this) { child.isPlaying = true; child.timesPlayed++; }
        }
        /// <summary>
        /// Emit only adds count to emissionCount in this stub, unlike Unity, which spawns that many
        /// particles at once.
        /// </summary>
        public void Emit(int count) { emissionCount += count; }

        public MainModule main { get { return new MainModule(this); } }
        public CollisionModule collision { get { return new CollisionModule(this); } }

        // Modules write straight through to their particle system.
        public struct MainModule
        {
            readonly ParticleSystem s;
            internal MainModule(ParticleSystem system) { s = system; }
            public float startSizeMultiplier { get { return s.startSize; } set { s.startSize = value; } }
            /// <summary>
            /// The setter keeps only the constant of the curve, so a curve or a random range
            /// between two values set here is lost, unlike Unity, whose MinMaxCurve keeps all of
            /// its modes.
            /// </summary>
            public MinMaxCurve startSize { get { return new MinMaxCurve(s.startSize); } set { s.startSize = value.constant; } }
            public MinMaxCurve startLifetime { get { return new MinMaxCurve(s.startLifetime); } set { s.startLifetime = value.constant; } }
            public MinMaxCurve startSpeed { get { return new MinMaxCurve(s.startSpeed); } set { s.startSpeed = value.constant; } }
            public float simulationSpeed { get { return s.simulationSpeed; } set { s.simulationSpeed = value; } }
            public bool loop { get { return s.loop; } set { s.loop = value; } }
            public MinMaxGradient startColor { get { return new MinMaxGradient(s.startColor); } set { s.startColor = value.color; } }
        }
        public struct CollisionModule
        {
            readonly ParticleSystem s;
            internal CollisionModule(ParticleSystem system) { s = system; }
            public bool enabled { get { return s.collisionEnabled; } set { s.collisionEnabled = value; } }
            public float bounceMultiplier { get { return s.collisionBounce; } set { s.collisionBounce = value; } }
            public float colliderForce { get { return s.collisionColliderForce; } set { s.collisionColliderForce = value; } }
            public bool enableDynamicColliders { get { return s.collisionDynamic; } set { s.collisionDynamic = value; } }
            public LayerMask collidesWith { get { return s.collidesWith; } set { s.collidesWith = value; } }
        }
        public struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float constant) { this.constant = constant; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f, range = 10f, spotAngle = 30f;
        public LightShadows shadows;
    }

    public class Collider : Component
    {
        bool on = true;
        public bool enabled { get { return on; } set { on = value; } }
        public bool isTrigger;
    }
    public class BoxCollider : Collider { public Vector3 size = Vector3.one, center; }
    public class SphereCollider : Collider { public float radius = 0.5f; public Vector3 center; }
    public class CapsuleCollider : Collider { public float radius = 0.5f, height = 2f; }
    public class MeshCollider : Collider { public Mesh sharedMesh; }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public bool isKinematic, freezeRotation, detectCollisions = true, useGravity = true;
        public float mass = 1f, drag, angularDrag = 0.05f;
        public Vector3 velocity, inertiaTensor = Vector3.one;
        public Quaternion inertiaTensorRotation = Quaternion.identity;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        // Forces change the velocity only; nothing integrates it.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? force * (mode == ForceMode.Acceleration ? Time.fixedDeltaTime : 1f) : force / (mass <= 0f ? 1f : mass) * (mode == ForceMode.Force ? Time.fixedDeltaTime : 1f);
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f, pitch = 1f, spatialBlend;
        [NonSerialized] public int timesPlayed;
        public void Play() { timesPlayed++; }
    }
}
