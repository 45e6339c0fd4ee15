/// <summary>
/// Sets up a hidden quest in GlobalRegion01, built from GodsPactmakerSetPiece3 and handled by
/// FindPactmakerQuestHandler03. On completion it raises a QuestQueueEvent for
/// FindPactmakerMultiQuest04.
/// </summary>
public class FindPactmakerQuest03 : QuestBase
{
	public FindPactmakerQuest03()
	{
		base.active = true;
		base.AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerMultiQuest04));
		base.setPiece = typeof(GodsPactmakerSetPiece3);
		base.regionType = typeof(GlobalRegion01);
		base.questHandlerType = typeof(FindPactmakerQuestHandler03);
		base.hidden = true;
		base.name = "FindGlowingGuardian";
		base.description = "FindGlowingGuardian";
	}
}
