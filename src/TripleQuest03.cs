/// <summary>
/// Final hidden multi-dungeon quest of the triple chain, queued by TripleQuest03_intro. It sets
/// three Q30x dungeons and the races and classes to defeat, and pays 1000. Unlike the first two, it
/// adds no completion event, so nothing is queued after it.
/// </summary>
public class TripleQuest03 : MultiDungeonQuestBase
{
	public TripleQuest03()
	{
		this.active = true;
		this.hidden = true;
		this.dungeonType = typeof(TripleDungeon_Q301);
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q301));
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q302));
		this.defeatDungeonList.Add(typeof(TripleDungeon_Q303));
		this.raceList.Add(typeof(RaceOrc));
		this.defeatRaceList.Add(typeof(RaceOrc));
		this.defeatRaceList.Add(typeof(RaceGoblin));
		this.defeatRaceList.Add(typeof(RaceHuman));
		this.classList.Add(typeof(ClassBloodmage));
		this.defeatClassList.Add(typeof(ClassBloodmage));
		this.defeatClassList.Add(typeof(ClassWarlord));
		this.defeatClassList.Add(typeof(ClassPaladin));
		this.name = TextManager.getTextManager().GetText("Quest_TripleQuest03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_TripleQuest03_Description");
		this.reward = 1000;
	}
}
