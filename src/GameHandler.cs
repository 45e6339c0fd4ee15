/*
 * Handles the two restart events. A profile restart clears the run and save state held by
 * InfoCarrier, restores default volume and selection settings, and loads the kingdom scene. A run
 * restart totals the cost of the current preparations, then either asks for confirmation and
 * stops, or records the run as an escape and then either wipes preparations and switches scene or
 * passes the restart and its cost on to a save event.
 */
using UnityEngine;

public class GameHandler : GameEventHandler
{
    public GameHandler() : base()
    {
        priority = 30;

       
        // Only these two types are registered, and each has its own ProcessGameEvent overload
        // below taking the concrete type.
        typeList.Add(typeof(RestartWithProfileEvent));
        typeList.Add(typeof(RestartRunEvent));

    }

    public virtual void ProcessGameEvent(RestartWithProfileEvent _event)
    {
        

        // Every save-related field is cleared before the scene load, so nothing from the previous
        // save or run remains in InfoCarrier when the load starts.
        InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
        InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
        InfoCarrier.GetInfoCarrier().ForceQuestRefresh = true;
        InfoCarrier.GetInfoCarrier().SaveData = null;
        InfoCarrier.GetInfoCarrier().SaveDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().RunDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().LootData = new LootData();
        InfoCarrier.GetInfoCarrier().VolumeMaster = 2.0f;
        InfoCarrier.GetInfoCarrier().EffectsVolumeMaster = 2.0f;
        // MusicManager may be absent, so the volume is only pushed to it when one exists; the
        // stored values are set either way.
        if (MusicManager.GetMusicManager() != null)
        {
            MusicManager.GetMusicManager().SetOverallVolume(2.0f);
        }
        InfoCarrier.GetInfoCarrier().SelectorOpacity = 2.0f;
        InfoCarrier.GetInfoCarrier().AttackSelectMode = SelectModeEnum.Reset;
        Application.LoadLevel("KingdomScene");
    }

    public virtual void ProcessGameEvent(RestartRunEvent _event)
    {


        // Example: preparation slots costing 10 and 25 give a cost of 35; with 30 kingdom gold and
        // checkMoney set, the no-money confirmation text is shown.
        int cost = 0;
        foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
        {
            cost += slot.Cost;
        }

        // This log reads SaveData.KingdomGold on every path, so SaveData must be non-null by the
        // time this runs.
        Debug.Log("cost/gold : " + cost + "/" + InfoCarrier.GetInfoCarrier().SaveData.KingdomGold);
        if (_event.checkMoney)
        {
            if (InfoCarrier.GetInfoCarrier().SaveData.KingdomGold >= cost)
            {
                ConfirmationPanel.CreateNew(TextManager.getTextManager().GetText("System_RestartRunConfirm"), typeof(RestartRunEvent), false, false);
            }
            else
            {
                ConfirmationPanel.CreateNew(TextManager.getTextManager().GetText("System_RestartRunConfirm_noMoney"), typeof(RestartRunEvent), false, true);
            }
            // Returns before any restart work, so the rest of the method only runs for an event
            // whose checkMoney is false.
            return;
        }
        LoadingPanel.CreateNew();


        string str = string.Format(TextManager.getTextManager().GetText("Score_Heading_Retreat"),InfoCarrier.GetInfoCarrier().DungeonName,InfoCarrier.GetInfoCarrier().RaceName,InfoCarrier.GetInfoCarrier().ClassName);
        EventManager.AddEvent(new SaveStatEvent("RunEnd", str));
        
        InfoCarrier carrier = InfoCarrier.GetInfoCarrier();

        // The data takes the current RunGuid before the next line clears it, so these two lines
        // must stay in this order.
        DungeonRunSaveData data = new DungeonRunSaveData(carrier.RunGuid,carrier.SaveData.UniqueSaveID);
        InfoCarrier.GetInfoCarrier().RunGuid = null;
        data.Class = new TypeWrapper(carrier.ClassChoice);
        data.Race = new TypeWrapper(carrier.RaceChoice);
        // The run is recorded as an escape with no victory, zero time and no badges.
        data.Escape = true;
        data.Victory = false;
        data.Time = 0;
        data.DungeonType = new TypeWrapper(carrier.Dungeon);
        AccoladesEnum _badges = AccoladesEnum.None;

        data.Badges = (int)_badges;
        carrier.DungeonRunData = data;

        // wipePreps resets preparations to a single PotionSlot and switches straight to the
        // gameplay scene; otherwise the cost is handed to SaveRunRestartEvent together with the
        // profile name.
        if (_event.wipePreps)
        {
            InfoCarrier.GetInfoCarrier().Preparations.Clear();
            InfoCarrier.GetInfoCarrier().Preparations.Add(new PotionSlot());
            EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
        }
        else
        {
            EventManager.AddEvent(new SaveRunRestartEvent(InfoCarrier.GetInfoCarrier().ProfileName, cost));
        }
    }
}
