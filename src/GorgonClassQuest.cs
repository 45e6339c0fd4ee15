/// <summary>
/// Active, visible victory quest whose goal is one NagaCityDungeon with minClassCount 3; on
/// completion it queues a codex class entry event for ClassGorgon, and its toast shows a class
/// panel for a new ClassGorgon.
/// </summary>
public class GorgonClassQuest : VictoryQuestBase
{
    public GorgonClassQuest()
    {
        dungeonGoal.Add(typeof(NagaCityDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 3;
        name = TextManager.getTextManager().GetText("Quest_GorgonClass_Name");
        description = TextManager.getTextManager().GetText("Quest_GorgonClass_Description");

        AddCompletionEvent(typeof(CodexAddClassEntryEvent), typeof(ClassGorgon).ToString());
        buildingPos = new UnityEngine.Vector2(15, 4);
        customRewardSpriteNum = 22542;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockClass");
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassGorgon(), null)));
    }
}
