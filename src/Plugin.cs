/*
 * Sets each food item's burn time from a per-food config entry after ObjectDB runs Awake or
 * CopyOtherDB; Awake must first store the config and logger that Apply uses.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using System;
using UnityEngine;

namespace FoodDuration;

[BepInPlugin("local.valheim.foodduration", "Food Duration", "1.1.1")]
public sealed class Plugin : BaseUnityPlugin
{
    private static ConfigFile settings = null!;
    private static ManualLogSource log = null!;

    private void Awake()
    {
        settings = Config;
        log = Logger;
        // PatchAll applies every Harmony patch class in this assembly, here the two ObjectDB
        // postfixes.
        new Harmony("local.valheim.foodduration").PatchAll(typeof(Plugin).Assembly);
        Logger.LogInfo("Per-food durations enabled; defaults extend 20-minute foods to 25 minutes.");
    }

    [HarmonyPatch(typeof(ObjectDB), "Awake")]
    private static class AwakePatch
    {
        /// <summary>
        /// Last priority orders this postfix after other postfixes, so its durations overwrite
        /// theirs.
        /// </summary>
        [HarmonyPostfix, HarmonyPriority(Priority.Last)]
        private static void Postfix(ObjectDB __instance) => Apply(__instance);
    }

    [HarmonyPatch(typeof(ObjectDB), "CopyOtherDB")]
    private static class CopyPatch
    {
        [HarmonyPostfix, HarmonyPriority(Priority.Last)]
        private static void Postfix(ObjectDB __instance) => Apply(__instance);
    }

    private static void Apply(ObjectDB db)
    {
        if (db == null || db.m_items == null) return;
        foreach (var item in db.m_items)
        {
            if (item == null) continue;
            var shared = item.GetComponent<ItemDrop>()?.m_itemData?.m_shared;
            if (shared == null || shared.m_food <= 0f) continue;
            // 1200 seconds (20 minutes) defaults to 1500 (25 minutes); any other duration, such as
            // 1800, keeps its value as the default.
            var vanilla = shared.m_foodBurnTime == 1200f ? 1500f : shared.m_foodBurnTime;
            float value;
            // The entry is keyed by prefab name; a value already saved in the config file takes
            // precedence over this default.
            try { value = settings.Bind("FoodDurations", item.name, vanilla, new ConfigDescription("Duration in seconds. Default preserves the original duration except 1200 becomes 1500. Restart after editing.")).Value; }
            catch (Exception ex) { log.LogWarning($"Skipping food {item.name}: {ex.Message}"); continue; }
            // NaN, infinite, zero or negative settings fall back to the default.
            shared.m_foodBurnTime = float.IsNaN(value) || float.IsInfinity(value) || value <= 0f ? vanilla : value;
        }
    }
}
