// Stand-in for HarmonyX's UnpatchSelf, which Lib.Harmony lacks: hands on to Lib.Harmony's UnpatchAll
// with this instance's id, so only the patches made under that id are removed.
namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void UnpatchSelf(this Harmony harmony)
        {
            harmony.UnpatchAll(harmony.Id);
        }
    }
}
