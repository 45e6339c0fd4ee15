/// <summary>
/// Sets up a hidden quest in SwampRegion02 using GodsTikkiTookiSetPiece02 and
/// FindTikkiTookiQuestHandler. Its completion events add GodTikkiTooki to the kingdom, queue
/// FindGodsMultiQuest and add TikkiPuzzles.
/// </summary>
public class FindTikkiTookiQuest : QuestBase
{
	public FindTikkiTookiQuest()
	{
		base.active = true;
		base.AddCompletionEvent(typeof(AddGodToKingdomEvent), typeof(GodTikkiTooki));
		base.AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindGodsMultiQuest));
		base.AddCompletionEvent(typeof(AddPuzzleEvent), typeof(TikkiPuzzles));
		base.setPiece = typeof(GodsTikkiTookiSetPiece02);
		base.regionType = typeof(SwampRegion02);
		base.questHandlerType = typeof(FindTikkiTookiQuestHandler);
		base.hidden = true;
		base.name = "FindTikkiTooki";
		base.description = "FindTikkiTooki";
	}
}
