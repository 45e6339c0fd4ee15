/// <summary>
/// Second hidden multi-dungeon quest of the chain, queued through TripleQuest02_intro. It lists
/// three Q20x dungeons and the races and classes to defeat, pays 1000, and on completion queues
/// TripleQuest03_intro.
/// </summary>
public class TripleQuest02 : MultiDungeonQuestBase
{
	public TripleQuest02()
	{
		this.active = true;
		this.hidden = true;
		// Starts in the first of the three defeat dungeons, as TripleQuest01 does.
		this.dungeonType = typeof(TripleDungeon_Q201);
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q201));
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q202));
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q203));
		this.raceList.Add(typeof(RaceHuman));
		this.defeatRaceList.Add(typeof(RaceHuman));
		this.defeatRaceList.Add(typeof(RaceGnome));
		this.defeatRaceList.Add(typeof(RaceHalfling));
		this.classList.Add(typeof(ClassMonk));
		this.defeatClassList.Add(typeof(ClassMonk));
		this.defeatClassList.Add(typeof(ClassBerserker));
		this.defeatClassList.Add(typeof(ClassRogue));
		this.name = TextManager.getTextManager().GetText("Quest_TripleQuest02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_TripleQuest02_Description");
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(TripleQuest03_intro)
		});
		this.reward = 1000;
	}
}
