/*
 * Replaces the run's difficulty recalculation with a formula based only on cleared stages, player
 * count and the difficulty's scaling value, then updates the ambient level.
 */
using System.Linq;
using BepInEx;
using RoR2;
using UnityEngine;

namespace StageProgression
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]

    public class Plugin : BaseUnityPlugin
    {
        public const string PluginGUID = PluginAuthor + "." + PluginName;
        public const string PluginAuthor = "QuasaNor";
        public const string PluginName = "StageProgression";
        public const string PluginVersion = "1.4.1";

        public void Awake()
        {
            Log.Init(Logger);

            // rewrite of run method
            On.RoR2.Run.RecalculateDifficultyCoefficent += delegate (On.RoR2.Run.orig_RecalculateDifficultyCoefficent orig, Run self)
            {
                float scalingValue = DifficultyCatalog.GetDifficultyDef(self.selectedDifficulty).scalingValue;
                int stageClearCount = self.stageClearCount;
                int participatingPlayerCount = self.participatingPlayerCount;
                float difficulty = 0f;
                difficulty += 2.25f * scalingValue * 0.5f / 3f; // start of run scaling
                float playerFactor = participatingPlayerCount * 0.3f + 0.7f;
                // Zero cleared stages gives zero, so the first stage uses only the start term.
                float stageFactor = (1f + 0.025f * (stageClearCount - 1)) * stageClearCount * 1.25f;
                // Example: scaling 2, one player, two clears gives 0.75 + 2.5625*2*1/3 ≈ 2.46,
                // ambient level ≈ 7.45.
                difficulty += stageFactor * scalingValue * playerFactor / 3f; // progression scaling
                difficulty = Mathf.Min(difficulty, Run.ambientLevelCap);
                self.difficultyCoefficient = difficulty;
                self.compensatedDifficultyCoefficient = difficulty;
                self.ambientLevel = difficulty / 0.33f;
                int levelFloor = Mathf.FloorToInt(self.ambientLevel);
                // Fires only when the whole level rose past the stored floor; a floor of 0 never
                // triggers it.
                if (levelFloor != 0 && levelFloor > self.ambientLevelFloor)
                {
                    self.OnAmbientLevelUp();
                }
                // Stored after the comparison so the next call compares against this level.
                self.ambientLevelFloor = levelFloor;
            };
        }
    }
}
