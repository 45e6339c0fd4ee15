/// <summary>
/// Unlocks ClassVampire in the codex once ViciousVampireCryptDungeon has been won once; minClassCount
/// is 3.
/// </summary>
public class VampireClassQuest : VictoryQuestBase
{
    public VampireClassQuest()
    {
        // The dungeon type maps to a count of 1, the number of wins the goal asks for.
        dungeonGoal.Add(typeof(ViciousVampireCryptDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 3;
        name = TextManager.getTextManager().GetText("Quest_VampireClass_Name");
        description = TextManager.getTextManager().GetText("Quest_VampireClass_Description");

        // The class is passed to the codex event as its full type name string, not as a Type.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), typeof(ClassVampire).ToString());
        buildingPos = new UnityEngine.Vector2(15, 4);
        customRewardSpriteNum = 22542;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockClass");
    }

    public override void DoCompletionToast()
    {
        // The toast is built from a new ClassVampire instance, with null as the second argument.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassVampire(), null)));
    }
}
