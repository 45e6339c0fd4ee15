/// <summary>
/// Hidden step queued once every guild is at tier 3. It needs no other quest, so it completes on
/// the next quest pass and makes the Purist accolade available.
/// </summary>
public class PuristDenQuest : MultiQuestBase
{
	public PuristDenQuest() : base()
	{
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new PuristAccolade());
		name = "PuristDen";
		description = "PuristDen";
	}
}
