/// <summary>
/// Sets up a hidden quest in GlobalRegion01, built from GodsPactmakerSetPiece2 and handled by
/// FindPactmakerQuestHandler02. On completion it raises a QuestQueueEvent for
/// FindPactmakerMultiQuest03.
/// </summary>
public class FindPactmakerQuest02 : QuestBase
{
	public FindPactmakerQuest02()
	{
		base.active = true;
		base.AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerMultiQuest03));
		base.setPiece = typeof(GodsPactmakerSetPiece2);
		base.regionType = typeof(GlobalRegion01);
		base.questHandlerType = typeof(FindPactmakerQuestHandler02);
		base.hidden = true;
		base.name = "FindGlowingGuardian";
		base.description = "FindGlowingGuardian";
	}
}
