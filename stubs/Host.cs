// Stand-in for BepInEx, Unity and Risk of Rain 2 with its MMHOOK hooks.
using System;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// The arguments are ignored here, unlike BepInEx, whose attribute keeps them as GUID, Name
        /// and Version.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin
    {
        protected Logging.ManualLogSource Logger = new Logging.ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// Empty here, so nothing can be logged, unlike the BepInEx log source.
    /// </summary>
    public class ManualLogSource { }
}

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Min(float a, float b) => Math.Min(a, b);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
    }
}

namespace RoR2
{
    public enum DifficultyIndex { Easy, Normal, Hard }

    public class DifficultyDef
    {
        public float scalingValue;
    }

    public static class DifficultyCatalog
    {
        public static DifficultyDef GetDifficultyDef(DifficultyIndex index) => new DifficultyDef { scalingValue = (int)index + 1 };
    }

    public class Run
    {
        public static int ambientLevelCap = 99;
        public DifficultyIndex selectedDifficulty;
        public int stageClearCount, participatingPlayerCount, ambientLevelFloor;
        public float difficultyCoefficient, compensatedDifficultyCoefficient, ambientLevel;

        // orig, the game's time scaling, is not rebuilt
        public void RecalculateDifficultyCoefficent() => On.RoR2.Run.RecalculateDifficultyCoefficent?.Invoke(self => { }, this);

        public void OnAmbientLevelUp() => Console.WriteLine("Ambient level up");
    }
}

namespace On.RoR2
{
    public static class Run
    {
        public delegate void orig_RecalculateDifficultyCoefficent(global::RoR2.Run self);
        public delegate void hook_RecalculateDifficultyCoefficent(orig_RecalculateDifficultyCoefficent orig, global::RoR2.Run self);
        public static hook_RecalculateDifficultyCoefficent RecalculateDifficultyCoefficent;
    }
}
