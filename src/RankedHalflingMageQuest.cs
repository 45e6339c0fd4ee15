/// <summary>
/// Victory quest requiring one clear of the RankedDungeon by a halfling. minClassCount is set to 3
/// over the wizard, sorcerer and bloodmage classes, and a witch pendant is the reward item.
/// </summary>
public class RankedHalflingMageQuest : VictoryQuestBase
{
	public RankedHalflingMageQuest()
	{
		dungeonGoal.Add(typeof(RankedDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		classList.Add(typeof(ClassWizard));
		classList.Add(typeof(ClassSorcerer));
		classList.Add(typeof(ClassBloodmage));
		minClassCount = 3;
		raceList.Add(typeof(RaceHalfling));
		rewardItem = new WitchPendantItem();
		name = TextManager.getTextManager().GetText("Quest_RankedHalflingMage_Name");
		description = TextManager.getTextManager().GetText("Quest_RankedHalflingMage_Description");
		buildingPos = new UnityEngine.Vector2(8, 11.5f);
	}
}
