/*
 * Runs the plugin's Awake against a written settings file and a stored language, then starts two
 * crafting stations and checks the log line and the scaled fields. Load must come before Start for
 * each row, since the stations are checked after the plugin has loaded.
 */
using HarmonyLib;
using UnityEngine;
using Xunit;

namespace StationReach.Tests;

public class PluginTests
{
    // The loader's part, after the settings file and the game's language.
    private static string Load(string settings, string language)
    {
        // Removes patches left under the plugin's id by an earlier row, so each row starts
        // unpatched.
        new Harmony(Plugin.PluginGUID).UnpatchAll(Plugin.PluginGUID);
        Directory.CreateDirectory("BepInEx/config");
        File.WriteAllText($"BepInEx/config/{Plugin.PluginGUID}.cfg", "[General]\n" + settings);
        PlayerPrefs.SetString("language", language);
        var log = new StringWriter();
        // Captures console output so the test can look for the plugin's logged line.
        Console.SetOut(log);
        new Plugin().SendMessage("Awake");
        return log.ToString();
    }

    // The game's part: a station starts.
    private static CraftingStation Start(Collider baseArea)
    {
        var marker = new GameObject();
        // The marker needs a CircleProjector because its segment count is read back.
        marker.AddComponent<CircleProjector>();
        var station = new CraftingStation { m_areaMarker = marker, m_effectAreaCollider = baseArea };
        station.SendMessage("Start");
        return station;
    }

    [Theory]
    [InlineData("", "English", 60f, 192, 60f, "range x3.")]
    [InlineData("RangeMultiplier = 2.5\nScaleBaseArea = false", "French", 50f, 160, 20f, "établis x2.5.")]
    [InlineData("RangeMultiplier = 50", "", 200f, 400, 200f, "x10.")]
    [InlineData("RangeMultiplier = 1.00005\nScaleBaseArea = false", "", 20f, 64, 20f, "x1.00005.")]
    public void ScalesStationsAsSet(string settings, string language, float range, int segments, float baseArea, string line)
    {
        Assert.Contains(line, Load(settings, language));
        var sphere = new SphereCollider();
        var capsule = new CapsuleCollider();
        CraftingStation station = Start(sphere);
        Start(capsule);
        // Row two traces as 20×2.5=50 range, 64×2.5=160 segments, and base area left at 20 because
        // ScaleBaseArea is false.
        Assert.Equal([range, range / 5, segments, baseArea, baseArea],
            [station.m_rangeBuild, station.m_extraRangePerLevel, station.m_areaMarker.GetComponent<CircleProjector>().m_nrOfSegments, sphere.radius, capsule.radius]);
    }
}
