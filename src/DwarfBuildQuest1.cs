/// <summary>
/// Hidden, active quest met by building DwarfHome_lvl1; completion registers an event paired with
/// FindDwarvesQuest and toasts a dwarf race panel.
/// </summary>
public class DwarfBuildQuest1 : BuildingQuestBase
{
    public DwarfBuildQuest1() : base()
    {
		buildings.Add(typeof(DwarfHome_lvl1));
		anyOneBuilding = true;
		hidden = true;
		active = true;
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), typeof(FindDwarvesQuest));
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceDwarf(false), null)));
	}
}
