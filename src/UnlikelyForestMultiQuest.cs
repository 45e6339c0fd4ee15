/// <summary>
/// Hidden gate queued by the elf warrior venture quest for the forest region; it completes once that
/// quest is done.
/// </summary>
public class UnlikelyForestMultiQuest : MultiQuestBase
{
	public UnlikelyForestMultiQuest() : base()
	{
        active = true;
        hidden = true;
        requiredQuests.Add(typeof(VentureElfWarriorQuest));
		// Internal name, not localized, since the quest is hidden.
		name = "UnlikelyForest";
		description = "UnlikelyForest";
	}
}
