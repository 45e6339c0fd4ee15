/// <summary>
/// Hidden quest that counts as done once any gateway quest has added the Sokoban puzzles.
/// </summary>
public class SokobanPuzzleQuest : MultiQuestBase
{
	public SokobanPuzzleQuest() : base()
	{
		active = true;
		hidden = true;
		numberNeeded = 1;
		requiredQuests.Add(typeof(PriestGatewayQuest01));
		requiredQuests.Add(typeof(ThiefGatewayQuest01));
		requiredQuests.Add(typeof(WarriorGatewayQuest01));
		requiredQuests.Add(typeof(WizardGatewayQuest01));
		name = "SokobanPuzzles";
		description = "SokobanPuzzles";
	}
}
