// Stand-in for the BepInEx loader: the plug-in attribute, and the base class with its Config and Logger.
using System.Reflection;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx;

public class BepInPlugin(string GUID, string Name, string Version) : Attribute
{
    public string GUID = GUID, Name = Name, Version = Version;
}

public abstract class BaseUnityPlugin : MonoBehaviour
{
    protected ConfigFile Config { get; }
    protected ManualLogSource Logger { get; }

    protected BaseUnityPlugin()
    {
        BepInPlugin info = GetType().GetCustomAttribute<BepInPlugin>();
        Config = new ConfigFile(Path.Combine("BepInEx", "config", info.GUID + ".cfg"));
        Logger = new ManualLogSource(info.Name);
    }
}

public class ManualLogSource(string sourceName)
{
    public void LogInfo(object data) => Console.WriteLine($"[Info   :{sourceName}] {data}");
}
