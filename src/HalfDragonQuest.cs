/// <summary>
/// Visible, active victory quest with a DragonIsleDungeon goal count of 1 and a minimum class count
/// of three. On completion it adds the ClassHalfDragon codex entry, and DoCompletionToast shows a
/// class toast for a new ClassHalfDragon. The building position, reward sprite and unlock-class
/// tooltip set how the quest appears in the kingdom.
/// </summary>
public class HalfDragonQuest : VictoryQuestBase
{
    public HalfDragonQuest()
    {
        dungeonGoal.Add(typeof(DragonIsleDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 3;
        name = TextManager.getTextManager().GetText("Quest_HalfDragon_Name");
        description = TextManager.getTextManager().GetText("Quest_HalfDragon_Description");
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]{typeof(ClassHalfDragon).ToString()});
        buildingPos = new UnityEngine.Vector2(2.5f, 13.1f);
        customRewardSpriteNum = 22540;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockClass");
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassHalfDragon(), null)));
    }

}
