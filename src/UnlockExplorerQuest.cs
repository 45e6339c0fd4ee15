/// <summary>
/// Hidden gate queued by the city expansion: once the first economy quest is done, the Explorers'
/// Guild is built.
/// </summary>
public class UnlockExplorerQuest : MultiQuestBase
{
	public UnlockExplorerQuest() : base()
	{
        active = true;
        hidden = true;
        requiredQuests.Add(typeof(StimulateEconomyQuest));
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]
		{
			typeof(ExplorerGuild)
		});
		name = "UnlockExplorer";
		description = "UnlockExplorer";
	}
}
