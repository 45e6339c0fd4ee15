/// <summary>
/// Hidden building quest met by any one of tower levels 1 to 3. Completion queues the easy wizard
/// quest, the next tower quest and the wizard veto-slot quest, and toasts the wizard class.
/// </summary>
public class WizardsTowerQuest1 : BuildingQuestBase
{
    public WizardsTowerQuest1()
    {
        buildings.Add(typeof(WizardsTower_lvl1));
        buildings.Add(typeof(WizardsTower_lvl2));
        buildings.Add(typeof(WizardsTower_lvl3));
        anyOneBuilding = true;
        hidden = true;
        active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(EasyWizardQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WizardsTowerQuest2));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(VetoSlotMultiQuest_Wizard));
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassWizard(), null)));
    }

}
