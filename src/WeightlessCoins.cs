/*
 * BepInEx plugin that applies every Harmony patch in this assembly, then binds the coin weight
 * scale that those patches read when they run.
 */
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;

namespace WeightlessCoins
{
    [BepInPlugin("Welrelin.bepinex.plugins.WeightlessCoins", "WeightlessCoins", "1.0.0.0")]
    public class WeightlessCoins : BaseUnityPlugin
    {
        public static ConfigEntry<float> coinWeightScale;

        private void Awake()
        {
            Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly());

            InitializeConfig();
        }

        private void InitializeConfig()
        {
            // Default 0 makes coins weightless; a later change only affects SharedData not yet
            // scaled.
            coinWeightScale = Config.Bind("General", "CoinWeightScale", 0f, "Multiplies the coin's base weight by this value(e.g., 0 = weightless, 1 = normal weight, 2 = twice as heavy as normal, etc).");
        }
    }
}
