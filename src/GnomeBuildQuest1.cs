/// <summary>
/// Hidden, active quest that completes when a GnomeHome_lvl1 is built. On completion it adds the
/// GnomePuzzles pack and shows a gnome race toast.
/// </summary>
public class GnomeBuildQuest1 : BuildingQuestBase
{
    public GnomeBuildQuest1()
    {
        buildings.Add(typeof(GnomeHome_lvl1));
        anyOneBuilding = true;
        hidden = true;
        active = true;

        AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(GnomePuzzles) });
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceGnome(false), null)));
    }
}
