// Stand-in for BepInEx's settings: reads "[Section]", "Key = Value" and "#" lines.
using System.Globalization;

namespace BepInEx.Configuration;

public class ConfigFile
{
    private readonly Dictionary<(string, string), string> values = [];

    /// <summary>
    /// Only reads an existing file; BepInEx's ConfigFile also creates it and saves defaults and
    /// descriptions, which this stub never writes.
    /// </summary>
    public ConfigFile(string path)
    {
        if (!File.Exists(path)) return;
        string section = "";
        foreach (string raw in File.ReadLines(path))
        {
            string line = raw.Trim();
            if (line.StartsWith('[') && line.EndsWith(']')) section = line[1..^1].Trim();
            else if (!line.StartsWith('#') && line.Split('=', 2) is [string key, string value])
                values[(section, key.Trim())] = value.Trim();
        }
    }

    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
    {
        T value = values.TryGetValue((section, key), out string text)
            ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
        return new ConfigEntry<T>((T)(configDescription.AcceptableValues?.Clamp(value) ?? value));
    }

    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
        Bind(section, key, defaultValue, new ConfigDescription(description, null));
}

public class ConfigEntry<T>(T value)
{
    /// <summary>
    /// A plain field here, so setting it neither clamps nor raises SettingChanged, unlike BepInEx's
    /// Value property.
    /// </summary>
    public T Value = value;
}

public class ConfigDescription(string description, AcceptableValueBase acceptableValues)
{
    public string Description = description;
    public AcceptableValueBase AcceptableValues = acceptableValues;
}

public abstract class AcceptableValueBase
{
    public abstract object Clamp(object value);
}

public class AcceptableValueRange<T>(T min, T max) : AcceptableValueBase where T : IComparable
{
    public override object Clamp(object value) => min.CompareTo(value) > 0 ? min : max.CompareTo(value) < 0 ? max : value;
}
