/// <summary>
/// Hidden victory quest, active at once, that needs one MinotaurDungeon run with a class count of 4
/// drawn from the four listed classes.
/// </summary>
public class MinotaurQuest01 : VictoryQuestBase
{
	public MinotaurQuest01()
	{
		dungeonGoal.Add(typeof(MinotaurDungeon), 1);
		active = true;
		hidden = true;
		anyOneDungeon = false;
		classList.Add (typeof(ClassFighter));
		classList.Add (typeof(ClassThief));
		classList.Add (typeof(ClassPriest));
		classList.Add (typeof(ClassWizard));
		minClassCount = 4;
		name = TextManager.getTextManager().GetText("Quest_Minotaur01_Name");
		description = TextManager.getTextManager().GetText("Quest_Minotaur01_Description");
	}
}
