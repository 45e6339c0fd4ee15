/// <summary>
/// Hidden quest completed by building GoblinHome_lvl1; its toast shows the goblin race.
/// </summary>
public class GoblinBuildQuest1 : BuildingQuestBase
{
	public GoblinBuildQuest1()
	{
		buildings.Add(typeof(GoblinHome_lvl1));
		anyOneBuilding = true;
		hidden = true;
		active = true;
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceGoblin(false), null)));
	}
}
