/// <summary>
/// Active, visible accolade quest tied to the priest gateway dungeon with a reward of 500. It
/// registers ResetRandomQuestEvent as a completion event, and shouldReset defaults to true.
/// </summary>
public class RandomQuest : AccoladeQuestBase {
	public bool shouldReset = true;
	public RandomQuest() {
		active = true;
		hidden = false;
		accolade = typeof (NoConversionAccolade);
		dungeonType = typeof (PriestGatewayDungeon);
		reward = 500;
		AddCompletionEvent(typeof (ResetRandomQuestEvent));
		name = TextManager.getTextManager().GetText("Quest_RandomQuest_Name");
		description = TextManager.getTextManager().GetText("Quest_RandomQuest_Description");
		buildingPos = new UnityEngine.Vector2(1, 1);
	}
}
