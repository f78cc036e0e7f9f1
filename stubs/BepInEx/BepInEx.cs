// Stand-in for the BepInEx plug-in loader: the plug-in attribute, the plug-in base class and a log source
// that writes to the console. The host (examples/Battle, the tests) loads the plug-in as the loader would.
using System;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        public Version Version { get; }
        public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; this.Name = Name; this.Version = new Version(Version); }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            var info = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Logger = new Logging.ManualLogSource(info != null ? info.Name : GetType().Name);
        }
        public Logging.ManualLogSource Logger { get; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public string SourceName { get; }
        public ManualLogSource(string sourceName) { SourceName = sourceName; }
        public void LogInfo(object data) { Console.WriteLine("[Info   :" + SourceName + "] " + data); }
        public void LogWarning(object data) { Console.WriteLine("[Warning:" + SourceName + "] " + data); }
        public void LogError(object data) { Console.WriteLine("[Error  :" + SourceName + "] " + data); }
    }
}
