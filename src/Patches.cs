/*
 * Scales the weight of coins to a configured factor as coins enter an inventory and when a player
 * is created, then has the inventory recount its total weight. Coins are recognised by matching
 * the item's shared name against the store GUI's coin prefab, so nothing happens while
 * StoreGui.instance is null. Every scaling step goes through the shared set below, so each
 * SharedData object is multiplied at most once.
 */
using System.Collections.Generic;
using HarmonyLib;

namespace WeightlessCoins
{
    [HarmonyPatch]
    public class Patches
    {
        // The game shares SharedData among like items.
        private static readonly HashSet<ItemDrop.ItemData.SharedData> scaledSharedData = new();

        [HarmonyPrefix]
        [HarmonyPatch(typeof(Inventory), "AddItem", new [] { typeof(ItemDrop.ItemData), typeof(int), typeof(int), typeof(int) })]
        private static void AddItem1(ItemDrop.ItemData item)
        {
            if (StoreGui.instance == null || item.m_shared.m_name != StoreGui.instance.m_coinPrefab.m_itemData.m_shared.m_name) return;

            // HashSet.Add returns false for a SharedData already seen, so with scale 2 a weight w
            // becomes 2w once, not 4w on later stacks; scale 0 leaves it 0 for the session.
            if (scaledSharedData.Add(item.m_shared)) item.m_shared.m_weight *= WeightlessCoins.coinWeightScale.Value;
        }

        /// <summary>
        /// Same check for the single-argument AddItem overload.
        /// </summary>
        [HarmonyPrefix]
        [HarmonyPatch(typeof(Inventory), "AddItem", new [] { typeof(ItemDrop.ItemData) })]
        private static void AddItem2(ItemDrop.ItemData item)
        {
            if (StoreGui.instance == null || item.m_shared.m_name != StoreGui.instance.m_coinPrefab.m_itemData.m_shared.m_name) return;

            if (scaledSharedData.Add(item.m_shared)) item.m_shared.m_weight *= WeightlessCoins.coinWeightScale.Value;
        }

        [HarmonyPostfix]
        [HarmonyPatch(typeof(Player), "Awake")]
        private static void AwakePF(Player __instance)
        {
            // As a postfix, this runs after Player.Awake, so GetInventory is called on a player
            // whose Awake has finished.
            UpdateCoinsWeight(__instance.GetInventory());
        }

        private static void UpdateCoinsWeight(Inventory instance)
        {
            if (instance == null || StoreGui.instance == null) return;

            var coinItems = new List<ItemDrop.ItemData>();
            instance.GetAllItems(StoreGui.instance.m_coinPrefab.m_itemData.m_shared.m_name, coinItems);

            for (int i = 0; i < coinItems.Count; i++) if (scaledSharedData.Add(coinItems[i].m_shared)) coinItems[i].m_shared.m_weight *= WeightlessCoins.coinWeightScale.Value;

            // The weights changed after the items were already counted, so the total is
            // recomputed.
            UpdateTotalWeight(instance);
        }

        private static void UpdateTotalWeight(Inventory instance)
        {
            AccessTools.Method("Inventory:UpdateTotalWeight").Invoke(instance, new object[] { });
        }
    }
}
