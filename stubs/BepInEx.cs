// Stand-in for the mod loader BepInEx, and for its Harmony's CreateAndPatchAll.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
        }
    }

    public class BaseUnityPlugin
    {
        public ConfigFile Config { get; }

        protected BaseUnityPlugin()
        {
            Config = new ConfigFile("BepInEx/config/" + GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg");
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile(string path)
    {
        /// <summary>
        /// Unlike BepInEx, this ignores section and description, matches the key under any section,
        /// and only reads the file, never creating or saving it.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            if (!File.Exists(path)) return entry;

            foreach (var line in File.ReadAllLines(path))
            {
                var pair = line.Split('=', 2);
                if (pair.Length == 2 && pair[0].Trim() == key) entry.Value = (T)Convert.ChangeType(pair[1].Trim(), typeof(T), CultureInfo.InvariantCulture);
            }
            return entry;
        }
    }

    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }
}

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        extension(Harmony)
        {
            public static void CreateAndPatchAll(Assembly assembly)
            {
                new Harmony(assembly.FullName).PatchAll(assembly);
            }
        }
    }
}
