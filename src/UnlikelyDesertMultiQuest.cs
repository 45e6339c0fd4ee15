/// <summary>
/// Hidden gate queued by the elf warrior venture quest for the desert region; it completes once that
/// quest is done.
/// </summary>
public class UnlikelyDesertMultiQuest : MultiQuestBase
{
	public UnlikelyDesertMultiQuest() : base()
	{
        active = true;
        hidden = true;
        requiredQuests.Add(typeof(VentureElfWarriorQuest));
		// Internal name, not localized, since the quest is hidden.
		name = "UnlikelyDesert";
		description = "UnlikelyDesert";
	}
}
