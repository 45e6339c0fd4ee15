/// <summary>
/// Hidden, active multi-dungeon quest spanning three TripleDungeon_Q10x dungeons. It puts one race
/// and one class in raceList and classList and three of each in the defeat lists. Finishing it pays
/// a reward of 1000 and queues TripleQuest02_intro, which opens the next stage.
/// </summary>
public class TripleQuest01 : MultiDungeonQuestBase
{
	public TripleQuest01()
	{
		this.active = true;
		this.hidden = true;
		// dungeonType is the first of the three defeat dungeons.
		this.dungeonType = typeof(TripleDungeon_Q101);
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q101));
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q102));
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q103));
		this.raceList.Add(typeof(RaceHuman));
		this.defeatRaceList.Add(typeof(RaceHuman));
		this.defeatRaceList.Add(typeof(RaceElf));
		this.defeatRaceList.Add(typeof(RaceDwarf));
		this.classList.Add(typeof(ClassThief));
		this.defeatClassList.Add(typeof(ClassThief));
		this.defeatClassList.Add(typeof(ClassFighter));
		this.defeatClassList.Add(typeof(ClassWizard));
		this.name = TextManager.getTextManager().GetText("Quest_TripleQuest01_Name");
		this.description = TextManager.getTextManager().GetText("Quest_TripleQuest01_Description");
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(TripleQuest02_intro)
		});
		this.reward = 1000;
	}
}
