/// <summary>
/// A hidden building quest over all four tier-3 guild buildings, with anyOneBuilding cleared. On
/// completion it queues PuristDenQuest.
/// </summary>
public class AllTier3Quest : BuildingQuestBase
{
	public AllTier3Quest()
	{
		this.buildings.Add(typeof(AdventurersGuild_lvl3));
		this.buildings.Add(typeof(ThiefDen_lvl3));
		this.buildings.Add(typeof(Church_lvl3));
		this.buildings.Add(typeof(WizardsTower_lvl3));
		this.anyOneBuilding = false;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(PuristDenQuest)
		});
	}
}
