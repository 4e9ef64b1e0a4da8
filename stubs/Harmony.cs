// Stand-in for HarmonyX's Harmony.UnpatchID, handed on to Lib.Harmony.
namespace HarmonyLib;

public static class HarmonyX
{
    extension(Harmony)
    {
        public static void UnpatchID(string harmonyID) => new Harmony(harmonyID).UnpatchAll(harmonyID);
    }
}
