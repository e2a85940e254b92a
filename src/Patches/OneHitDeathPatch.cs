/*
 * Runs ahead of the game's incoming-damage handler. When the mod is enabled and a player is hit by
 * a character that is neither a player nor a training dummy, it overwrites every damage type on
 * the hit, which the original handler then applies.
 */
using HarmonyLib;

namespace VeteranRambo.Patches
{
    /// <summary>
    /// Перехватываем RPC входящего урона и поднимаем каждое поле
    /// DamageTypes до смертельного значения, если жертва — игрок,
    /// а атакующий — не игрок и не тренировочная цель.
    /// </summary>
    [HarmonyPatch(typeof(Character), "RPC_Damage")]
    public static class OneHitDeathPatch
    {
        private const float Lethal = 100000000f;

        [HarmonyPrefix]
        public static void Prefix(Character __instance, HitData hit)
        {
            // Enabled is already bound here because the plugin calls Init before applying patches.
            if (!ModConfig.Enabled.Value) return;

            // Только когда жертва — Player.
            if (!(__instance is Player)) return;
            if (hit == null) return;

            Character attacker = hit.GetAttacker();

            // Hits with no resolvable attacker character are left unchanged.
            if (attacker == null) return;
            if (attacker is Player) return;
            // Dummies are excluded by faction and also by object or display name, so a dummy that
            // passes either check is skipped.
            if (attacker.GetFaction() == Character.Faction.TrainingDummy) return;
            if (attacker.name == "TrainingDummy" || attacker.m_name == "TrainingDummy") return;

            // Every type is set, including types the hit did not carry before, so the result does
            // not depend on the attacker's own damage mix.
            hit.m_damage.m_damage    = Lethal;
            hit.m_damage.m_blunt     = Lethal;
            hit.m_damage.m_slash     = Lethal;
            hit.m_damage.m_pierce    = Lethal;
            hit.m_damage.m_chop      = Lethal;
            hit.m_damage.m_pickaxe   = Lethal;
            hit.m_damage.m_fire      = Lethal;
            hit.m_damage.m_frost     = Lethal;
            hit.m_damage.m_lightning = Lethal;
            hit.m_damage.m_poison    = Lethal;
            hit.m_damage.m_spirit    = Lethal;

            VeteranRamboPlugin.Log?.LogInfo(
                $"[OneHit] {attacker.m_name} ударил игрока — смертельный урон");
        }
    }
}
