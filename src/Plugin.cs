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
                float x = 0f;
                x += 2.25f * scalingValue * 0.5f / 3f; // start of run scaling
                float num = participatingPlayerCount * 0.3f + 0.7f;
                float num2 = (1f + 0.025f * (stageClearCount - 1)) * stageClearCount * 1.25f;
                x += num2 * scalingValue * num / 3f; // progression scaling
                x = Mathf.Min(x, Run.ambientLevelCap);
                self.difficultyCoefficient = x;
                self.compensatedDifficultyCoefficient = x;
                self.ambientLevel = x / 0.33f;
                int num3 = Mathf.FloorToInt(self.ambientLevel);
                if (num3 != 0 && num3 > self.ambientLevelFloor)
                {
                    self.OnAmbientLevelUp();
                }
                self.ambientLevelFloor = num3;
            };
        }
    }
}
