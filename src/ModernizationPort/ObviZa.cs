/*
 * Reads a gzip-compressed binary package stored beside the plugin assembly and turns it into
 * meshes with flat-coloured materials, textures and sound effect definitions, then builds Unity
 * objects from them on request. EnsureLoaded parses the whole package in one pass and fills the
 * static Models, Textures and Sounds dictionaries; the mesh, sprite and bundle lookups call it
 * before reading them. Keys are file names without their directory part, compared without regard
 * to case. Prefabs from separate asset bundles beside the assembly are cached per bundle and
 * object. The attach helpers hide the host's own renderers and parent the new visuals with a
 * PortVisual marker, which later hide passes use to leave those visuals alone.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort
{
    public static class ObviZa
    {
        /// <summary>
        /// The material array is cut to the count that MaterialSlots returns for the submesh count
        /// and the material count read from the package.
        /// </summary>
        internal sealed class Model { internal Mesh Mesh; internal Material[] Materials; }
        internal static readonly Dictionary<string, Model> Models=new Dictionary<string,Model>(StringComparer.OrdinalIgnoreCase);
        internal static readonly Dictionary<string, Texture2D> Textures=new Dictionary<string,Texture2D>(StringComparer.OrdinalIgnoreCase);
        internal static readonly Dictionary<string, SoundEffectInstance> Sounds=new Dictionary<string,SoundEffectInstance>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Sprite> Sprites=new Dictionary<string,Sprite>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set only at the very end of EnsureLoaded, after the trailer check and the alias step
        /// have both passed.
        /// </summary>
        static bool loaded;
        /// <summary>
        /// Reads a signed 32-bit length and rejects anything below zero or above the maximum before
        /// it is used to size an array; for example, -1 or 20000001 throws with the default cap.
        /// </summary>
        static int Count(BinaryReader r, int maximum = 20000000)
        {
            var n = r.ReadInt32();
            if (n < 0 || n > maximum) throw new InvalidDataException("Invalid asset count: " + n);
            return n;
        }
        /// <summary>
        /// The string is a length prefix of at most 65536 bytes followed by that many UTF-8 bytes.
        /// </summary>
        static string String(BinaryReader r)
        {
            var n = Count(r, 65536);
            var b = r.ReadBytes(n);
            if (b.Length != n) throw new EndOfStreamException();
            return System.Text.Encoding.UTF8.GetString(b);
        }
        /// <summary>
        /// Each vector is three floats in x, y, z order, so a count of n uses 12·n bytes after the
        /// prefix.
        /// </summary>
        static Vector3[] Vectors3(BinaryReader r)
        {
            var v=new Vector3[Count(r)];
            for(var i=0;i<v.Length;i++) v[i]=new Vector3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
            return v;
        }
        static Vector2[] Vectors2(BinaryReader r)
        {
            var v=new Vector2[Count(r)];
            for(var i=0;i<v.Length;i++) v[i]=new Vector2(r.ReadSingle(), r.ReadSingle());
            return v;
        }
        /// <summary>
        /// BinaryReader.ReadBytes returns a shorter array at end of stream instead of throwing, so
        /// the length check turns a truncated package into an exception.
        /// </summary>
        static byte[] Bytes(BinaryReader r, int count)
        {
            var b = r.ReadBytes(count);
            if (b.Length != count) throw new EndOfStreamException();
            return b;
        }
        public static void EnsureLoaded()
        {
            if (loaded) return;
            // The package is opened from the folder of this assembly, not from the working
            // directory.
            using (var file=File.OpenRead(Path.Combine(Path.GetDirectoryName(typeof(ObviZa).Assembly.Location), "Modernization.assets.gz")))
            using (var zlib=new System.IO.Compression.GZipStream(file, System.IO.Compression.CompressionMode.Decompress))
            using (var r=new BinaryReader(zlib))
            {
                // The first 8 bytes must be the ASCII header, otherwise nothing else is read.
                if (System.Text.Encoding.ASCII.GetString(Bytes(r, 8)) != "MODPORT1")
                    throw new InvalidDataException("Incorrect Modernization resources.");
                var count=Count(r, 1000);
                // Shader fallback order: Standard, then Diffuse, then the shader of any loaded
                // material that has _Color and whose shader name does not contain "UI".
                var shader=Shader.Find("Standard");
                if(!shader)shader=Shader.Find("Diffuse");
                if(!shader){var material=Resources.FindObjectsOfTypeAll<Material>().FirstOrDefault(x=>x&&x.shader&&x.HasProperty("_Color")&&x.shader.name.IndexOf("UI",StringComparison.OrdinalIgnoreCase)<0);if(material)shader=material.shader;}
                if(!shader)throw new InvalidOperationException("A material shader is unavailable.");
                // Each model record is laid out as: name, vertices, normals, UVs, submesh count,
                // one index list per submesh, material count, then one RGBA colour per material.
                for(var modelIndex=0; modelIndex<count; modelIndex++)
                {
                    var name=String(r);
                    var mesh=new Mesh { name="Modernization/"+name, hideFlags=HideFlags.DontSave };
                    var vertices=Vectors3(r);
                    // With the default 16-bit index format, a mesh can address at most 65536
                    // vertices, so the index format is switched before any triangles are set.
                    if(vertices.Length>65535)mesh.indexFormat=UnityEngine.Rendering.IndexFormat.UInt32;
                    // An empty normal or UV array means the data is absent; missing normals are
                    // computed at the end of the record.
                    mesh.vertices=vertices; var normals=Vectors3(r); if(normals.Length!=0)mesh.normals=normals;
                    var uvs=Vectors2(r); if(uvs.Length!=0)mesh.uv=uvs;
                    var subMeshCount=Count(r, 1000); mesh.subMeshCount=subMeshCount;
                    for(var sub=0; sub<subMeshCount; sub++)
                    {
                        var indices=new int[Count(r)];
                        for(var j=0;j<indices.Length;j++)indices[j]=r.ReadInt32();
                        // Bounds are not recomputed per submesh here; that happens once after all
                        // submeshes are in place.
                        mesh.SetTriangles(indices, sub, false);
                    }
                    mesh.RecalculateBounds(); if(normals.Length==0)mesh.RecalculateNormals();
                    var materialCount=Count(r, 1000); var materials=new Material[materialCount];
                    for(var i=0; i<materialCount; i++)
                    {
                        var color=new Color(r.ReadSingle(), r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
                        // Names follow the model and slot, for example "Modernization/crate/0" for
                        // the first material of model "crate".
                        materials[i]=new Material(shader) { name="Modernization/"+name+"/"+i, hideFlags=HideFlags.DontSave, color=color };
                        // Glossiness and metallic are set to zero so the colours render matte;
                        // metallic is only set when the shader has that property.
                        materials[i].SetFloat("_Glossiness", 0f); if(materials[i].HasProperty("_Metallic")) materials[i].SetFloat("_Metallic", 0f);
                    }
                    // Dictionary.Add throws when a model name repeats, and case is ignored in that
                    // comparison.
                    Models.Add(name, new Model { Mesh=mesh, Materials=materials.Take(RuntimeCompatibilityRules.MaterialSlots(subMeshCount, materials.Length)).ToArray() });
                }
                var textureCount=Count(r, 1000);
                for(var i=0;i<textureCount;i++)
                {
                    // Each texture record is a name, a byte length and PNG data; the 2×2 texture
                    // is only a placeholder that LoadImage resizes to the image's real size.
                    var name=String(r); var pngData=Bytes(r, Count(r)); var tex=new Texture2D(2,2,TextureFormat.RGBA32,false) { name="Modernization/"+name, hideFlags=HideFlags.DontSave, filterMode=FilterMode.Point };
                    if(!ImageConversion.LoadImage(tex,pngData))throw new InvalidDataException("Invalid texture: " + name);
                    Textures.Add(name, tex);
                }
                var soundCount=Count(r, 1000);
                for(var i=0;i<soundCount;i++)
                {
                    // Each sound record is read strictly in field order, so any change to the
                    // layout must match the writer byte for byte.
                    var key=String(r); var instance=new SoundEffectInstance { soundRef=key };
                    instance.volume=new Vector2(r.ReadSingle(), r.ReadSingle()); instance.pitch=new Vector2(r.ReadSingle(), r.ReadSingle());
                    instance.maxInstances=r.ReadInt32(); instance.cooldown=r.ReadSingle(); instance.spatialBlend=r.ReadSingle();
                    instance.reverbZoneMix=r.ReadSingle(); instance.minDistance=r.ReadSingle(); instance.maxDistance=r.ReadSingle();
                    instance.lengthInMeasures=r.ReadInt32(); instance.transitionMeasures=new int[Count(r, 1000)];
                    for(var j=0;j<instance.transitionMeasures.Length;j++)instance.transitionMeasures[j]=r.ReadInt32();
                    instance.clipTypes=new SoundEffectVariations[Count(r, 1000)];
                    for(var type=0; type<instance.clipTypes.Length; type++)
                    {
                        // The material type is an int cast straight to the enum, without a range
                        // check.
                        var variation=new SoundEffectVariations { materialType=(SoundEffectVariations.MaterialType)r.ReadInt32(), clips=new AudioClip[Count(r, 1000)] };
                        for(var c=0;c<variation.clips.Length;c++)
                        {
                            var clipName=String(r); var rate=r.ReadInt32(); var length=r.ReadInt32(); var channels=r.ReadInt32(); var sampleCount=Count(r);
                            // The sample count must equal frames times channels, and only mono or
                            // stereo is accepted; for example, 44100 frames in stereo need exactly
                            // 88200 samples.
                            if(sampleCount!=length*channels||rate<=0||channels<1||channels>2)throw new InvalidDataException("Invalid audio: " + clipName);
                            // Each sample is 4 bytes, so 88200 samples read 352800 bytes.
                            // BlockCopy copies the raw bytes, so the floats are taken in the
                            // machine's byte order.
                            var sampleData=new float[sampleCount]; var bytes=Bytes(r, checked(sampleCount*4)); Buffer.BlockCopy(bytes, 0, sampleData, 0, bytes.Length);
                            var clip=AudioClip.Create("Modernization/"+clipName, length, channels, rate, false); clip.hideFlags=HideFlags.DontSave;
                            if(!clip.SetData(sampleData, 0))throw new InvalidDataException("Could not create audio: " + clipName);
                            variation.clips[c]=clip;
                        }
                        instance.clipTypes[type]=variation;
                    }
                    Sounds.Add(key, instance);
                }
                // The package must end with the 8-byte trailer and nothing after it; both trailing
                // bytes and a short trailer are rejected.
                if(System.Text.Encoding.ASCII.GetString(Bytes(r, 8))!="ENDPORT1"||r.BaseStream.ReadByte()!=-1)throw new InvalidDataException("Incomplete resource package.");
            }
            // Adds a second key that points to the same SoundEffectInstance; this does nothing if
            // the key already exists or the source key is absent.
            Alias(Sounds, "artileryfire", "artillery");
            loaded=true; PortPlugin.Info("Original resources ready: " + Models.Count + " models, " + Textures.Count + " images, 29 sound sets.");
        }
        static void Alias<T>(Dictionary<string, T> items, string name, string original)
        {
            if(!items.ContainsKey(name)&&items.ContainsKey(original))items.Add(name, items[original]);
        }
        /// <summary>
        /// Keeps the text after the last slash, so "icons/Sword" becomes "Sword", and a path
        /// without a slash is returned unchanged.
        /// </summary>
        static string Key(string path)
        {
            var slash=path.LastIndexOf('/');
            return slash>=0?path.Substring(slash+1):path;
        }
        /// <summary>
        /// Sprites are cached per key, so size and filter only take effect on the first request for
        /// a key; later calls return that same sprite. The filter is written onto the shared
        /// texture, and pixels per unit default to 100.
        /// </summary>
        public static Sprite GetSprite(string path, int? size=null, FilterMode filter=FilterMode.Point)
        {
            EnsureLoaded();
            var key=Key(path); Sprite existing; if(Sprites.TryGetValue(key, out existing))return existing;
            Texture2D texture; if(!Textures.TryGetValue(key, out texture)) throw new KeyNotFoundException("Original icon missing: " + path);
            texture.filterMode=filter;
            var sprite=Sprite.Create(texture, new Rect(0,0,texture.width,texture.height), new Vector2(.5f,.5f), size??100f);
            sprite.name="Modernization/"+key; sprite.hideFlags=HideFlags.DontSave; Sprites.Add(key, sprite);
            return sprite;
        }
        /// <summary>
        /// Logs and returns null when the key is missing. The mesh and materials are assigned as
        /// shared assets, so editing them changes every object built from the same model.
        /// </summary>
        static GameObject Create(string path, string name)
        {
            EnsureLoaded();
            Model model;
            var key=Key(path);
            if(!Models.TryGetValue(key, out model)) { PortPlugin.Info("[ObviZa] Mesh with key '" + key + "' couldn't be found"); return null; }
            var go=new GameObject(name);
            go.AddComponent<PortVisual>();
            go.AddComponent<MeshFilter>().sharedMesh=model.Mesh;
            go.AddComponent<MeshRenderer>().sharedMaterials=model.Materials;
            return go;
        }
        /// <summary>
        /// Rotation and position are applied only when given. The layer is copied from the parent
        /// so the object renders and collides on the same layer.
        /// </summary>
        static void Place(GameObject go, Transform parent, Vector3? rotation, Vector3? position)
        {
            if(rotation!=null)go.transform.localRotation=Quaternion.Euler(rotation.Value);
            if(position!=null)go.transform.localPosition=position.Value;
            go.layer=parent.gameObject.layer;
        }
        /// <summary>
        /// SetParent with false keeps the new object's local values, so scale is set as a uniform
        /// local scale under the parent.
        /// </summary>
        static GameObject Attach(Transform parent, string path, float scale, Vector3? rotation, Vector3? position, string name)
        {
            var go=Create(path,name); if(!go) return null;
            go.transform.SetParent(parent, false); go.transform.localScale=Vector3.one*scale;
            Place(go, parent, rotation, position); return go;
        }
        /// <summary>
        /// Inactive children are included. Particle, line and trail renderers are skipped, as is
        /// anything under a PortVisual, so visuals added here stay visible.
        /// </summary>
        public static void SetMeshRenderers(this GameObject go, bool enabled)
        {
            foreach(var renderer in go.GetComponentsInChildren<Renderer>(true))
            {
                if(renderer is ParticleSystemRenderer || renderer is LineRenderer || renderer is TrailRenderer || renderer.GetComponentInParent<PortVisual>()) continue;
                renderer.enabled=enabled;
            }
        }
        /// <summary>
        /// The host's own renderer stays enabled, but every collider outside PortVisual objects is
        /// disabled, including one on the host itself.
        /// </summary>
        public static void HideTemplateEffects(GameObject go)
        {
            var host=go.transform;
            foreach(var renderer in go.GetComponentsInChildren<Renderer>(true))
                if(!renderer.GetComponentInParent<PortVisual>()&&renderer.transform!=host) renderer.enabled=false;
            foreach(var collider in go.GetComponentsInChildren<Collider>(true))
                if(!collider.GetComponentInParent<PortVisual>()) collider.enabled=false;
        }
        static readonly Dictionary<string, AssetBundle> Bundles=new Dictionary<string,AssetBundle>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, GameObject> Prefabs=new Dictionary<string,GameObject>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Bundles are cached by name and read from "Modernization.&lt;name&gt;.bundle" beside the
        /// assembly. EnsureLoaded runs first, so a broken main package also stops bundle use.
        /// </summary>
        public static AssetBundle LoadBundle(string bundle)
        {
            EnsureLoaded();
            AssetBundle existing; if(Bundles.TryGetValue(bundle,out existing))return existing;
            var path=Path.Combine(Path.GetDirectoryName(typeof(ObviZa).Assembly.Location),"Modernization."+bundle+".bundle");
            if(!File.Exists(path))throw new FileNotFoundException("Original bundle missing: "+path);
            var loaded=AssetBundle.LoadFromFile(path); if(!loaded)throw new InvalidDataException("Could not open original bundle: "+path);
            Bundles.Add(bundle,loaded); PortPlugin.Info("Original bundle ready: " + bundle + " (" + new FileInfo(path).Length + " bytes)"); return loaded;
        }
        public static GameObject BundlePrefab(string bundleKey)
        {
            // Only the last two path segments count; "gear/weapons/Sword" gives bundle "weapons",
            // object "Sword" and cache key "weapons/Sword".
            var parts=bundleKey.Split(new[]{'/'},StringSplitOptions.RemoveEmptyEntries);
            if(parts.Length<2)throw new ArgumentException("A bundle key needs bundle and object: "+bundleKey);
            var bundleName=parts[parts.Length-2]; var objectName=parts[parts.Length-1]; var key=bundleName+"/"+objectName;
            GameObject prefab; if(Prefabs.TryGetValue(key,out prefab))return prefab;
            var bundle=LoadBundle(bundleName);
            // Lookup order: "assets/<lowercase name>.prefab", then the bare object name, then the
            // first asset whose path ends with "<lowercase name>.prefab".
            prefab=bundle.LoadAsset<GameObject>("assets/"+objectName.ToLowerInvariant()+".prefab"); if(!prefab)prefab=bundle.LoadAsset<GameObject>(objectName); if(!prefab){var suffix=objectName.ToLowerInvariant()+".prefab"; foreach(var candidate in bundle.GetAllAssetNames()) if(candidate.EndsWith(suffix,StringComparison.Ordinal)){prefab=bundle.LoadAsset<GameObject>(candidate); if(prefab)break;}}
            // A failed lookup is not cached, so each later call searches and logs again.
            if(!prefab) { var names = string.Join(", ", bundle.GetAllAssetNames()); PortPlugin.Info("[ObviZa] Bundle object with key '" + key + "' couldn't be found (bundle has: " + names + ")"); return null; }
            Prefabs.Add(key,prefab); return prefab;
        }
        public static GameObject SetBundleObject(this GameObject go,string bundleKey,float scale,Vector3? rotation=null,Vector3? position=null,string name="ObviZa Bundle Object")
        {
            // The prefab is looked up before the host is hidden, so a missing prefab leaves the
            // host's renderers as they were.
            var prefab=BundlePrefab(bundleKey); if(!prefab)return null;
            SetMeshRenderers(go,false); var parent=go.transform;
            var instance=UnityEngine.Object.Instantiate(prefab,parent.position,parent.rotation); instance.name=name; instance.AddComponent<PortVisual>();
            // Scale multiplies the prefab's own scale. Parenting with world position kept
            // preserves the world pose, so the parent's scale is factored out of the local values.
            instance.transform.localScale*=scale; instance.transform.SetParent(parent,true);
            if(rotation!=null)instance.transform.localRotation=Quaternion.Euler(rotation.Value);
            if(position!=null)instance.transform.localPosition=position.Value;
            // The layer is copied onto the instance and every descendant, including inactive ones.
            instance.layer=parent.gameObject.layer; foreach(var transform in instance.GetComponentsInChildren<Transform>(true))transform.gameObject.layer=parent.gameObject.layer;
            return instance;
        }
        public static void SetStaticMesh(this GameObject go,string path,float scale,Vector3? rotation=null,Vector3? position=null,string name="ObviZa Mesh Object")
        {
            // The mesh is created before the host's renderers are hidden, so a missing key leaves
            // the host unchanged.
            var instance=Create(path,name); if(!instance)return;
            SetMeshRenderers(go,false); var parent=go.transform;
            instance.transform.SetPositionAndRotation(parent.position,parent.rotation);
            instance.transform.localScale=Vector3.one*scale;
            // When CanKeepWorldScale accepts the parent's lossy scale, the world size stays equal
            // to the given scale; otherwise the scale is applied as a local scale under the
            // parent.
            if(RuntimeCompatibilityRules.CanKeepWorldScale(parent.lossyScale.x,parent.lossyScale.y,parent.lossyScale.z))instance.transform.SetParent(parent,true);
            else { instance.transform.SetParent(parent,false); instance.transform.localScale=Vector3.one*scale; }
            Place(instance,parent,rotation,position);
        }
        /// <summary>
        /// Bone names per gear slot; paired slots list the right bone before the left.
        /// </summary>
        static readonly Dictionary<UnitRig.GearType,string[]> BoneNames=new Dictionary<UnitRig.GearType,string[]>{
            {UnitRig.GearType.Head,new[]{"M_Head"}},{UnitRig.GearType.Neck,new[]{"M_Neck"}},{UnitRig.GearType.Shoulder,new[]{"M_Shoulder_Right","M_Shoulder_Left"}},
            {UnitRig.GearType.Torso,new[]{"M_Torso"}},{UnitRig.GearType.Arm,new[]{"M_Arm_Right","M_Arm_Left"}},{UnitRig.GearType.Wrist,new[]{"M_Wrist_Right","M_Wrist_Left"}},
            {UnitRig.GearType.Waist,new[]{"M_Waist"}},{UnitRig.GearType.Leg,new[]{"M_Leg_Right","M_Leg_Left"}},{UnitRig.GearType.Foot,new[]{"M_Foot_Right","M_Foot_Left"}}};
        /// <summary>
        /// Host renderers are hidden before the prefab is looked up, so they stay hidden even when
        /// the prefab is missing.
        /// </summary>
        public static void SetBundleObjectToBone(GameObject go,string bundleKey,float scale,Vector3? rotation,Vector3? position,string name,UnitRig.GearType gear,UnitRig.EquipType equip)
        {
            SetMeshRenderers(go,false);
            var anchors=new List<Transform>();
            var skinned=go.GetComponentInChildren<SkinnedMeshRenderer>(true);
            if(!skinned) anchors.Add(go.transform);
            else
            {
                // Anchors are the skinned mesh's bones whose names match the gear slot, in the
                // order of the bones array, with duplicates skipped.
                string[] boneNames; if(BoneNames.TryGetValue(gear,out boneNames)) foreach(var candidate in skinned.bones??new Transform[0]) if(candidate&&Array.IndexOf(boneNames,candidate.name)>=0&&!anchors.Contains(candidate))anchors.Add(candidate);
                // With two or more matches, Left drops the second entry and Right drops the first;
                // only one entry is removed in either case.
                if(equip==UnitRig.EquipType.Left&&anchors.Count>1)anchors.RemoveAt(1);
                if(equip==UnitRig.EquipType.Right&&anchors.Count>1)anchors.RemoveAt(0);
            }
            // Fallback to the unit rig, searched in parents first and then across the whole
            // hierarchy under the root.
            if(anchors.Count==0)
            {
                var rig=go.GetComponentInParent<UnitRig>();
                if(!rig)rig=go.transform.root.GetComponentInChildren<UnitRig>();
                Transform right=null,left=null;
                if(rig)rig.GetBonesForEquip(gear,out right,out left);
                // Trace: with both bones present, Right adds only the left bone, Left adds only
                // the right bone, and any other equip type adds both when they differ.
                if(right&&(equip!=UnitRig.EquipType.Right||!left))anchors.Add(right);
                if(left&&left!=right&&equip!=UnitRig.EquipType.Left)anchors.Add(left);
                if(anchors.Count==0)throw new InvalidOperationException("No attachment bone for "+bundleKey+" ("+gear+")");
                // The fallback is reported per unit, using the asset key as the detail.
                PortDiagnostics.Info(go.GetComponentInParent<Unit>(),"clothing has no "+gear+" bone named as in the original; model attached to the native rig bone",Key(bundleKey));
            }
            var prefab=BundlePrefab(bundleKey); if(!prefab)return;
            foreach(var anchor in anchors)
            {
                // Instantiating under the anchor at its world pose places the prefab on the bone.
                // SetActive makes the copy active even if the prefab asset is inactive.
                var instance=UnityEngine.Object.Instantiate(prefab,anchor.position,anchor.rotation,anchor);
                instance.SetActive(true); instance.name=name; instance.AddComponent<PortVisual>(); instance.transform.localScale*=scale;
                if(rotation!=null)instance.transform.localRotation=Quaternion.Euler(rotation.Value);
                if(position!=null)instance.transform.localPosition=position.Value;
                instance.layer=anchor.gameObject.layer;
                foreach(var transform in instance.GetComponentsInChildren<Transform>(true))transform.gameObject.layer=anchor.gameObject.layer;
            }
        }
        /// <summary>
        /// Uses the same anchor selection as SetBundleObjectToBone but builds meshes from the
        /// package. Host renderers are hidden first even if the mesh key is missing.
        /// </summary>
        public static void SetStaticMeshToBone(GameObject go,string path,float scale,Vector3? rotation,Vector3? position,string name,UnitRig.GearType gear,UnitRig.EquipType equip)
        {
            SetMeshRenderers(go,false);
            var anchors=new List<Transform>();
            var skinned=go.GetComponentInChildren<SkinnedMeshRenderer>(true);
            if(!skinned) anchors.Add(go.transform);
            else
            {
                string[] boneNames; if(BoneNames.TryGetValue(gear,out boneNames)) foreach(var candidate in skinned.bones??new Transform[0]) if(candidate&&Array.IndexOf(boneNames,candidate.name)>=0&&!anchors.Contains(candidate)) anchors.Add(candidate);
                if(equip==UnitRig.EquipType.Left&&anchors.Count>1) anchors.RemoveAt(1);
                if(equip==UnitRig.EquipType.Right&&anchors.Count>1) anchors.RemoveAt(0);
            }
            if(anchors.Count==0)
            {
                var rig=go.GetComponentInParent<UnitRig>(); if(!rig)rig=go.transform.root.GetComponentInChildren<UnitRig>();
                Transform right=null,left=null; if(rig)rig.GetBonesForEquip(gear,out right,out left);
                if(right&&(equip!=UnitRig.EquipType.Right||!left))anchors.Add(right);
                if(left&&left!=right&&equip!=UnitRig.EquipType.Left)anchors.Add(left);
                if(anchors.Count==0)throw new InvalidOperationException("No attachment bone for "+path+" ("+gear+")");
                PortDiagnostics.Info(go.GetComponentInParent<Unit>(),"clothing has no "+gear+" bone named as in the original; model attached to the native rig bone",Key(path));
            }
            // Attach logs and returns null per anchor when the mesh is missing, so each anchor can
            // produce one log line.
            foreach(var anchor in anchors)Attach(anchor,path,scale,rotation,position,name);
        }
    }
}
