/// <summary>
/// Hidden gate queued by the elf warrior venture quest for the tundra region; it completes once that
/// quest is done.
/// </summary>
public class UnlikelyTundraMultiQuest : MultiQuestBase
{
	public UnlikelyTundraMultiQuest() : base()
	{
        active = true;
        hidden = true;
        requiredQuests.Add(typeof(VentureElfWarriorQuest));
		// Internal name, not localized, since the quest is hidden.
		name = "UnlikelyTundra";
		description = "UnlikelyTundra";
	}
}
