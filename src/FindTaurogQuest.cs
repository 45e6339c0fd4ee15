/// <summary>
/// Sets up a hidden quest in ForestRegion02 and WarriorGatewayDungeon, using GodsTaurogSetPiece and
/// FindTaurogQuestHandler. Its three completion events add GodTaurog to the kingdom, queue
/// FindBinlorQuest and add TaurogPuzzles.
/// </summary>
public class FindTaurogQuest : QuestBase
{
	public FindTaurogQuest()
	{
		base.active = true;
		base.AddCompletionEvent(typeof(AddGodToKingdomEvent), typeof(GodTaurog));
		base.AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindBinlorQuest));
		base.AddCompletionEvent(typeof(AddPuzzleEvent), typeof(TaurogPuzzles));
		base.setPiece = typeof(GodsTaurogSetPiece);
		base.dungeonType = typeof(WarriorGatewayDungeon);
		base.regionType = typeof(ForestRegion02);
		base.questHandlerType = typeof(FindTaurogQuestHandler);
		base.hidden = true;
		base.name = "FindTaurog";
		base.description = "FindTaurog";
	}
}
