/// <summary>
/// Hidden building quest met by HalflingHome_lvl1, where any one listed building suffices.
/// Completing it adds the HalflingPuzzles puzzle set and shows a race toast for RaceHalfling.
/// </summary>
public class HalflingBuildQuest1 : BuildingQuestBase
{
    public HalflingBuildQuest1()
    {
        buildings.Add(typeof(HalflingHome_lvl1));
        anyOneBuilding = true;
        hidden = true;
        active = true;
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{typeof(HalflingPuzzles)});
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceHalfling(false), null)));
    }
}
