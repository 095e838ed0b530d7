/*
 * Binds two settings that the Harmony patches read as static fields whenever a crafting station
 * starts or computes its extensions, then applies every patch in the assembly. Binding comes
 * before PatchAll, so a patched method never sees null entries.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace StationReach;

/// <summary>
/// StationReach : agrandit la portée de construction (et la zone « base » sans apparition de monstres)
/// de tous les établis.
/// Multiplicateur réglable dans la configuration BepInEx.
/// </summary>
[BepInPlugin(PluginGUID, PluginName, PluginVersion)]
public class Plugin : BaseUnityPlugin
{
    public const string PluginGUID = "com.Obmevan.stationreach";
    public const string PluginName = "StationReach";
    public const string PluginVersion = "1.0.2";

    /// <summary>
    /// Limited to 1–10; at 1 both patches return early and leave the range untouched.
    /// </summary>
    public static ConfigEntry<float> Multiplicateur;
    public static ConfigEntry<bool> ZoneBase;

    private void Awake()
    {
        Multiplicateur = Config.Bind("General", "RangeMultiplier", 3f,
            new ConfigDescription("Multiplier of the crafting stations' build range (3 = three times the original range).\n" +
                                  "Multiplicateur de la portée de construction des établis (3 = trois fois la portée d'origine).",
                new AcceptableValueRange<float>(1f, 10f)));
        // When false, the GetExtensions postfix divides the scaled range by the multiplier: a
        // range of 60 at x3 gives the base collider a radius of 20.
        ZoneBase = Config.Bind("General", "ScaleBaseArea", true,
            "true = the station's base area (where monsters do not spawn) grows with the range, like in the vanilla game.\n" +
            "true = la zone « base » de l'établi (sans apparition de monstres) grandit avec la portée, comme dans le jeu.");

        new Harmony(PluginGUID).PatchAll();
        // Only picks the log language; a missing preference falls back to English.
        bool fr = PlayerPrefs.GetString("language", "") == "French";
        Logger.LogInfo(fr
            ? $"{PluginName} v{PluginVersion} chargé : portée des établis x{Multiplicateur.Value}."
            : $"{PluginName} v{PluginVersion} loaded: crafting station range x{Multiplicateur.Value}.");
    }
}
