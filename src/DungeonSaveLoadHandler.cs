/*
 * Drives saving and the loading and saving panels from game events. A run restart charges the
 * event's gold loss to the kingdom save, serializes it and issues two web saves, counting them in
 * savingNum. Each SaveKingdomCompleteEvent counts one down, and at zero the saving panel is told
 * to back out and a pending restart reloads the gameplay scene. The loading panel is created at
 * construction and recreated or destroyed on show and hide events.
 */
using System;
using System.Linq;


public class DungeonSaveLoadHandler : GameEventHandler
{
    InfoPanelBase loadingPanel;
    InfoPanelBase savingPanel;

    FileIO fileIO;

	public int savingNum = 0;
	bool shouldRestart = false;

	public DungeonSaveLoadHandler() : base(30)
    {
        fileIO = new FileIO();
		typeList.Add(typeof(SaveRunRestartEvent));
		typeList.Add(typeof(SaveKingdomCompleteEvent));
		typeList.Add(typeof(UIShowLoadingPanelEvent));
		typeList.Add(typeof(UIHideLoadingPanelEvent));


        loadingPanel = LoadingPanel.CreateNew();
	}

    public virtual void ProcessGameEvent(SaveRunRestartEvent _event)
    {
		shouldRestart = true;
		if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }else{
            ((SavingPanel)savingPanel).backout = false;
        }
        System.Collections.Generic.List<GameEvent> evnts = EventManager.GetUnProcessessedEventsByType(typeof(SaveKingdomEvent));
        // At most one pending SaveKingdomEvent is tolerated; with more, nothing is written here
        // and savingNum keeps its value.
        if (evnts.Count <= 1)
        {
			SaveData sd = InfoCarrier.GetInfoCarrier().SaveData;
			sd.orderStamp++;

			sd.KingdomGold -= _event.goldLoss;
			InfoCarrier.GetInfoCarrier().SaveData = sd;

			string saveData = fileIO.SerializeObject(sd);
			InfoCarrier.GetInfoCarrier().SaveDataString = saveData;
			fileIO.SaveToWeb("default", 0, sd.profileName);
			fileIO.SaveToWeb(sd.profileName, sd.orderStamp, saveData);
			// Example: from 0 this makes 2, so two completions, or one with allSaves, bring it to
			// 0 and trigger the scene switch.
			savingNum += 2;
		}
	}

    public virtual void ProcessGameEvent(SaveKingdomCompleteEvent _event)
    {
        savingNum--;
        if (_event.allSaves)
        {
            savingNum = 0;
        }
        if (savingPanel != null && savingNum <= 0)
        {

            ((SavingPanel)savingPanel).backout = true;
            if (shouldRestart)
            {
                EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
                shouldRestart = false;
            }
        }
	}

    public virtual void ProcessGameEvent(UIShowLoadingPanelEvent _event)
    {
        if (loadingPanel == null)
        {
            loadingPanel = LoadingPanel.CreateNew();
        }
	}

    public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
    {
		InfoCarrier.GetInfoCarrier().IsLoading = false;
        if (loadingPanel != null)
        {
            loadingPanel.Destroy();
            loadingPanel = null;
        }
	}
}
