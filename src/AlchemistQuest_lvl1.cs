/// <summary>
/// A hidden building quest over the two upgraded Alchemist tiers, with anyOneBuilding set, unlike
/// AllTier3Quest. Completion queues FindTinkerQuest.
/// </summary>
public class AlchemistQuest_lvl1 : BuildingQuestBase
{
	public AlchemistQuest_lvl1()
	{
		this.buildings.Add(typeof(Alchemist_lvl1));
		this.buildings.Add(typeof(Alchemist_lvl2));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindTinkerQuest)
		});
		this.name = "ALCHEMIST";
		this.description = "GET THE PHILOSOPHER'S STONE HARRY!";
	}
}
