/// <summary>
/// Sets up a hidden quest in GlobalRegion01, built from GodsPactmakerSetPiece and handled by
/// FindPactmakerQuestHandler01. On completion it raises a QuestQueueEvent for
/// FindPactmakerMultiQuest02.
/// </summary>
public class FindPactmakerQuest01 : QuestBase
{
	public FindPactmakerQuest01()
	{
		base.active = true;
		base.AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerMultiQuest02));
		base.setPiece = typeof(GodsPactmakerSetPiece);
		base.regionType = typeof(GlobalRegion01);
		base.questHandlerType = typeof(FindPactmakerQuestHandler01);
		base.hidden = true;
		base.name = "FindGlowingGuardian";
		base.description = "FindGlowingGuardian";
	}
}
