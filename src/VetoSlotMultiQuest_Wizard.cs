/// <summary>
/// A quest that is already active and hidden, with the third class quest (index 2) of the wizard,
/// sorcerer and bloodmage classes as its prerequisites, and which grants a new veto slot.
/// </summary>
public class VetoSlotMultiQuest_Wizard : MultiQuestBase
{
    public VetoSlotMultiQuest_Wizard()
    {
        active = true;
        hidden = true;

        QuestManager qm = KingdomManager.questManager;
        requiredQuests.Add(qm.GetClassQuests(typeof(ClassWizard))[2]);
        requiredQuests.Add(qm.GetClassQuests(typeof(ClassSorcerer))[2]);
        requiredQuests.Add(qm.GetClassQuests(typeof(ClassBloodmage))[2]);

        name = "veto slot wizard";
        description = "get a new veto slot";
    }
}
