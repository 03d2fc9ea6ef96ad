// Stand-in for the BepInEx mod loader.
using BepInEx.Configuration;
using BepInEx.Logging;
using System;
using System.IO;
using System.Reflection;

namespace BepInEx
{
    public sealed class BepInPlugin(string GUID, string Name, string Version) : Attribute
    {
        public string GUID { get; } = GUID;
        public string Name { get; } = Name;
        public string Version { get; } = Version;
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// A new file for each access, in the working folder; BepInEx makes one per plugin under
        /// its config folder.
        /// </summary>
        public ConfigFile Config => new(GetType().GetCustomAttribute<BepInPlugin>()!.GUID + ".cfg");

        protected ManualLogSource Logger { get; } = new();
    }
}

namespace BepInEx.Configuration
{
    public sealed record ConfigDescription(string Description);

    public sealed record ConfigEntry<T>(T Value);

    public sealed class ConfigFile(string path)
    {
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
            {
                var parts = line.Split('=');
                // Ignores the section, unlike BepInEx.
                if (parts[0].Trim() == key)
                {
                    return new((T)Convert.ChangeType(parts[^1].Trim(), typeof(T)));
                }
            }
            File.AppendAllText(path, $"[{section}]\n## {description.Description}\n{key} = {defaultValue}\n");
            return new(defaultValue);
        }
    }
}

namespace BepInEx.Logging
{
    public sealed class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine("[Info] " + data);

        public void LogWarning(object data) => Console.WriteLine("[Warning] " + data);
    }
}
