#:project ../src/StageProgression.csproj
// The host's part: loads the plugin, plays a run's stages.
using RoR2;

new StageProgression.Plugin().Awake();
var run = new Run { selectedDifficulty = (DifficultyIndex)int.Parse(args[0]), participatingPlayerCount = int.Parse(args[1]) };
// The loop runs stages + 1 times because the clear count starts at 0 and the bound is inclusive: 2
// prints Stages 1 to 3.
for (int stages = int.Parse(args[2]); run.stageClearCount <= stages; run.stageClearCount++)
{
    run.RecalculateDifficultyCoefficent();
    Console.WriteLine($"Stage {run.stageClearCount + 1}: difficulty {run.difficultyCoefficient:F2}, level {run.ambientLevelFloor}");
}
