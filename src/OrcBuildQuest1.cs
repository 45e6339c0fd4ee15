/// <summary>
/// Active, hidden building quest met by OrcHome_lvl1; its completion toast shows the orc race panel
/// with _useFemale false.
/// </summary>
public class OrcBuildQuest1 : BuildingQuestBase
{
	public OrcBuildQuest1()
	{
		buildings.Add(typeof(OrcHome_lvl1));
		anyOneBuilding = true;
		hidden = true;
		active = true;
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceOrc(_useFemale: false))));
	}
}
