/*
 * Holds the mod's single on/off switch, bound once from the plugin's config file and read by the
 * damage prefix.
 */
using BepInEx.Configuration;

namespace VeteranRambo
{
    public static class ModConfig
    {
        public static ConfigEntry<bool> Enabled;

        public static void Init(ConfigFile file)
        {
            Enabled = file.Bind("General", "Enabled", true,
                "Включить мгновенную смерть игрока от любого удара моба (false — мод выключен)");
        }
    }
}
