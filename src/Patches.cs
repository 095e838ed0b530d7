using HarmonyLib;
using UnityEngine;

namespace StationReach;

/// <summary>Applique le multiplicateur à la portée de base avant l'exécution de Start().</summary>
[HarmonyPatch(typeof(CraftingStation), "Start")]
public static class CraftingStation_Start_Patch
{
    public static void Prefix(CraftingStation __instance)
    {
        float m = Plugin.Multiplicateur.Value;
        // A multiplier of 1, or one barely above it, leaves the station untouched so the original
        // values stay exact.
        if (m <= 1.0001f) return;
        __instance.m_rangeBuild *= m;
        // The per-level bonus is scaled too, so upgraded stations keep the same proportion.
        __instance.m_extraRangePerLevel *= m;

        // le cercle au sol reçoit plus de segments pour rester lisse avec la portée agrandie
        CircleProjector cp = __instance.m_areaMarker != null ? __instance.m_areaMarker.GetComponent<CircleProjector>() : null;
        if (cp != null)
        {
            // For example, 64 segments at x3 gives 192. The 8 to 400 clamp caps very large
            // circles.
            cp.m_nrOfSegments = Mathf.Clamp(Mathf.RoundToInt(cp.m_nrOfSegments * m), 8, 400);
        }
    }
}

/// <summary>
/// Après le calcul des extensions, si la zone « base » ne doit pas grandir,
/// on ramène le collider de zone de base à la portée d'origine.
/// </summary>
[HarmonyPatch(typeof(CraftingStation), "GetExtensions")]
public static class CraftingStation_GetExtensions_Patch
{
    private static readonly AccessTools.FieldRef<CraftingStation, float> Portee =
        AccessTools.FieldRefAccess<CraftingStation, float>("m_rangeBuild");

    public static void Postfix(CraftingStation __instance)
    {
        float m = Plugin.Multiplicateur.Value;
        // When the base area should grow, the game's own radius is kept.
        if (Plugin.ZoneBase.Value || m <= 1.0001f || __instance.m_effectAreaCollider == null) return;
        // This only recovers the original range while the multiplier is the one used in Start: 60
        // / 3 = 20.
        float cible = Portee(__instance) / m; // portée d'origine, avant multiplication
        // The approximate comparison skips rewriting a radius that is already at the target.
        if (__instance.m_effectAreaCollider is SphereCollider sc && !Mathf.Approximately(sc.radius, cible))
            sc.radius = cible;
        else if (__instance.m_effectAreaCollider is CapsuleCollider cc && !Mathf.Approximately(cc.radius, cible))
            cc.radius = cible;
    }
}
