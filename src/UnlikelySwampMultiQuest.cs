/// <summary>
/// Hidden gate queued by the elf warrior venture quest for the swamp region; it completes once that
/// quest is done.
/// </summary>
public class UnlikelySwampMultiQuest : MultiQuestBase
{
	public UnlikelySwampMultiQuest() : base()
	{
        active = true;
        hidden = true;
        requiredQuests.Add(typeof(VentureElfWarriorQuest));
		// Internal name, not localized, since the quest is hidden.
		name = "UnlikelySwamp";
		description = "UnlikelySwamp";
	}
}
