/*
 * Plugin entry point: on load it stores static references, binds the config, then applies every
 * Harmony patch in this assembly; on destroy it removes them again.
 */
using HarmonyLib;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;

namespace VeteranRambo
{
    /// <summary>
    /// Точка входа мода.
    /// </summary>
    [BepInPlugin("com.dordador.veteranrambo", "Veteran-Rambo", "1.0.0")]
    public class VeteranRamboPlugin : BaseUnityPlugin
    {
        public static VeteranRamboPlugin Instance;
        public static ManualLogSource Log;
        private Harmony _harmony;

        private void Awake()
        {
            Instance = this;
            Log = Logger;

            // This has to come before PatchAll, so the prefix never reads an unbound Enabled
            // entry.
            ModConfig.Init(Config);

            _harmony = new Harmony("com.dordador.veteranrambo");
            _harmony.PatchAll(Assembly.GetExecutingAssembly());

            Log.LogInfo($"Veteran-Rambo 1.0.0 loaded. Enabled={ModConfig.Enabled.Value}");
        }

        private void OnDestroy()
        {
            _harmony?.UnpatchSelf();
        }
    }
}
