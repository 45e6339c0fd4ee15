/*
 * Handles the save and load events for the kingdom. It serializes the kingdom's save data and
 * writes it through FileIO, and it loads stored data, reconciles it and passes it to
 * KingdomManager. It also creates, deletes and switches profiles and uploads queued dungeon runs.
 * Shared session state lives in the InfoCarrier singleton: its IsLoading flag blocks kingdom saves
 * while a load is in progress, and its SaveDataString cache lets a load prefer a newer local save.
 * The savingNum counter rises when writes start and falls as completion events arrive; at zero the
 * sliding SavingPanel is told to leave.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class SaveLoadHandler : GameEventHandler
{
    #region Members - Private

    /// <summary>
    /// Created in the constructor and again by UIShowLoadingPanelEvent when the field is null;
    /// whether it is set also decides one branch of LoadRunsCompleteEvent.
    /// </summary>
    private InfoPanelBase loadingPanel;
    /// <summary>
    /// Created by the first save request and then reused; the save handlers clear its backout flag
    /// so that it stays on screen or slides back in.
    /// </summary>
    private InfoPanelBase savingPanel;
    /// <summary>
    /// Waiting panel shown while dungeon runs are converted; its message is updated with the count
    /// of runs still queued.
    /// </summary>
    private InfoPanelBase convertingPanel;
    private FileIO fileIO;

    #endregion // Members

    #region Members - Protected

    /// <summary>
    /// Number of writes still awaiting completion; the SavingNum setter copies whether it is above
    /// zero into InfoCarrier.IsSaving.
    /// </summary>
    protected int savingNum;

    #endregion // Members

    #region Properties
    public int SavingNum
    {
        get
        {
            return savingNum;
        }
        set
        {
            // Any positive count marks the game as saving, and zero or a negative count clears the
            // flag, so extra decrements never leave it stuck on.
            savingNum = value;

            // Only need to count up and down at the beginning and end.
            if (savingNum > 0)
            {
                InfoCarrier.GetInfoCarrier().IsSaving = true;
            }
            else
            {
                InfoCarrier.GetInfoCarrier().IsSaving = false;
            }
        }
    }
    #endregion // Properties

    /// <summary>
    /// Each of the 22 event types added to typeList has a matching ProcessGameEvent overload in
    /// this class.
    /// </summary>
    public SaveLoadHandler() : base(30)
    {
        fileIO = new FileIO();

        typeList.Add(typeof(SaveKingdomEvent));
        typeList.Add(typeof(SaveKingdomOutOfOrderEvent));
        typeList.Add(typeof(SaveKingdomCompleteEvent));
        typeList.Add(typeof(LoadKingdomEvent));
        typeList.Add(typeof(LoadKingdomStartEvent));
        typeList.Add(typeof(DeleteProfileEvent));
        typeList.Add(typeof(LoadProfileEvent));
        typeList.Add(typeof(LoadAlternateSaveEvent));
        typeList.Add(typeof(CreateNewProfileEvent));
        typeList.Add(typeof(RestartWithProfileEvent));
        typeList.Add(typeof(SaveAllDungeonRunsEvent));
        typeList.Add(typeof(SaveDungeonRunEvent));
        typeList.Add(typeof(SaveDungeonRunCompleteEvent));
        typeList.Add(typeof(LoadDungeonRunsEvent));
        typeList.Add(typeof(LoadRunsCompleteEvent));
        typeList.Add(typeof(UIShowProfilePanelEvent));
        typeList.Add(typeof(UIShowLoadingPanelEvent));
        typeList.Add(typeof(UIHideLoadingPanelEvent));
        typeList.Add(typeof(UIShowWaitingPanelEvent));
        typeList.Add(typeof(UIHideWaitingPanelEvent));
        typeList.Add(typeof(UIUpdateWaitingPanelEvent));
        typeList.Add(typeof(SetIgnoreSaveFailEvent));

        // A loading panel exists from construction on, before any load event arrives.
        loadingPanel = LoadingPanel.CreateNew();
    }

    #region Event Handling

    /// <summary>
    /// Writes the current kingdom as the next numbered save, merges a burst of requests into one
    /// write and skips saving while a load is in progress.
    /// </summary>
    public virtual void ProcessGameEvent(SaveKingdomEvent _event)
    {
        // Reusing the panel and clearing backout lets a save that arrives while the panel is
        // sliding out pull it back in.
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }

        //We only need to save once for a bunch of events
        List<GameEvent> events = EventManager.GetUnProcessessedEventsByType(typeof(SaveKingdomEvent));
        // Only a request seen when at most one SaveKingdomEvent is still unprocessed writes, so
        // the earlier ones in a burst only keep the panel up.
        if (events.Count <= 1 && !(InfoCarrier.GetInfoCarrier().IsLoading))
        {
            SaveData data = KingdomManager.GetKingdomSaveData();
            // Each save gets the next stamp, for example 7 becomes 8; LoadKingdomEvent compares
            // stamps to choose the newer of the loaded save and the cached save.
            data.orderStamp++;
            InfoCarrier.GetInfoCarrier().SaveData = data;

            string serializedData = fileIO.SerializeObject(data);
            // Caching the string lets a later load use this save when it is newer than what
            // storage returns.
            InfoCarrier.GetInfoCarrier().SaveDataString = serializedData;

            // Save the data both to our local cache and to the web for every event. Otherwise
            // the player might cheat out by quitting the game after this save and before SaveKingdomOutOfOrderEvent completes.
            fileIO.SaveToWeb("default", 0, data.profileName);
            // The previous call records data.profileName under the "default" key with stamp 0;
            // this one writes the kingdom itself under its new stamp.
            fileIO.SaveToWeb(data.profileName, data.orderStamp, serializedData);

            // One count for each of the two writes issued above; each SaveKingdomCompleteEvent
            // removes one.
            SavingNum += 2;
        }

        // Queued on every request, whether or not a write happened.
        EventManager.AddEvent(new SetHintEvent(0));
    }

    /// <summary>
    /// Same flow as SaveKingdomEvent, but the data is stamped -1 instead of advancing the order
    /// stamp.
    /// </summary>
    public virtual void ProcessGameEvent(SaveKingdomOutOfOrderEvent _event)
    {
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }

        //We only need to save once for a bunch of events
        List<GameEvent> events = EventManager.GetUnProcessessedEventsByType(typeof(SaveKingdomOutOfOrderEvent));
        if (events.Count <= 1 && !(InfoCarrier.GetInfoCarrier().IsLoading))
        {
            SaveData data = KingdomManager.GetKingdomSaveData();
            data.orderStamp = -1; //set these to a number no normal prop have so it doesnt save to web
            data.orderStampUpload = -1;
            InfoCarrier.GetInfoCarrier().SaveData = data;

            string serializedData = fileIO.SerializeObject(data);
            InfoCarrier.GetInfoCarrier().SaveDataString = serializedData;

            // Save the data both to our local cache and to the web for every event. Otherwise
            // the player might cheat out by quitting the game after this save and before SaveKingdomOutOfOrderEvent completes.
            fileIO.SaveToWeb("default", 0, data.profileName);
            fileIO.SaveToWeb(data.profileName, data.orderStamp, serializedData);

            // Assigned rather than added, so any count left from earlier saves is replaced by two.
            SavingNum = 2;
        }

        EventManager.AddEvent(new SetHintEvent(0));
    }

    /// <summary>
    /// Counts one write as finished; allSaves forces the count to zero so the saving state cannot
    /// stay on.
    /// </summary>
    public virtual void ProcessGameEvent(SaveKingdomCompleteEvent _event)
    {
        SavingNum--;

        //this is for the end of file save so the game doesnt get stuck with "Saving"!

        if (_event.allSaves)
        {
            SavingNum = 0;
        }

        if (savingPanel != null)
        {
            // Example: one SaveKingdomEvent sets the count to 2, and the second completion brings
            // it to 0, which starts the panel's slide out.
            if (savingNum <= 0)
            {
                ((SavingPanel)savingPanel).backout = true;
            }
        }
    }

    /// <summary>
    /// Starts reading the named profile from local storage through FileIO.
    /// </summary>
    public virtual void ProcessGameEvent(LoadKingdomStartEvent _event)
    {
        fileIO.LoadFromDisk(_event.profileName);
    }

    /// <summary>
    /// Turns a stored save string into SaveData and hands it to KingdomManager; the string picks
    /// one of three paths: a brand-new kingdom, the profile panel, or the decoded data.
    /// </summary>
    public virtual void ProcessGameEvent(LoadKingdomEvent _event)
    {
        string dataString = _event.saveData;
        SaveData loadedData;

        // This marker is the string CreateNewProfileEvent writes for a fresh profile.
        if (dataString == "newProfile")
        {
            loadedData = new SaveData();
            SetupNewKingdom(loadedData);
            EventManager.AddEvent(new UIInitiateNewKingdom());
        }
        else if (dataString == string.Empty)
        {
            // An empty string loads nothing: the player is sent back to choose a profile, and the
            // method returns before KingdomManager is touched.
            EventManager.AddEvent(new UILoadProfilePanelEvent());
            return;
        }
        else
        {
            try
            {
                // Any exception here, including one while decoding the cached string below, lands
                // in the catch and ends in a fresh kingdom.
                loadedData = fileIO.DeserializeObject(dataString);

                // This forces us to always load the newest save, since we may have cached a more up-to-date
                // save after an error trying to upload the most recent save to the server happened.
                if (InfoCarrier.GetInfoCarrier().SaveDataString.Length > 0)
                {
                    if (loadedData != null)
                    {
                        SaveData cachedData = fileIO.DeserializeObject(InfoCarrier.GetInfoCarrier().SaveDataString);
                        // Example: storage returns stamp 12 for this profile while the cache holds
                        // stamp 14, so the cached save is used; a cache for another profile is
                        // ignored.
                        if (loadedData.profileName == cachedData.profileName && cachedData.orderStamp > loadedData.orderStamp)
                        {
                            loadedData = cachedData;
                        }
                    }
                }
            }
            catch
            {
                // The null triggers the fresh-kingdom setup after the try, so the player goes on
                // with a new kingdom behind the error panel.
                loadedData = null;
                List<ButtonBase> returnButtonList = new List<ButtonBase>();

                SpriteBase cannonSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
                cannonSprite.Visible = false;
                PaperTextButton continueButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Continue"), 0);
                returnButtonList.Add(continueButton);
                ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_LoadCorruptError_Msg"), returnButtonList, cannonSprite, ImageAlign.left);
                // The raw save string is logged along with the warning.
                EventManager.AddEvent(new SaveStatEvent("Warning", "save data format wrong. Save string was: " + dataString));
            }
        }

        // Reached after a failed decode or when deserialization yields null.
        if (loadedData == null)
        {
            loadedData = new SaveData();
            SetupNewKingdom(loadedData);
        }

        // The event's profile name always replaces the name stored in the data.
        loadedData.profileName = _event.profileName;
        // The cleanup must run before LoadSavedData so that KingdomManager receives the pruned
        // builder list.
        FlushExcessSaveEvents(loadedData);

        KingdomManager.LoadSavedData(loadedData);
    }

    // Remove excess events for obsolete behaviors for players who join us mid-development.
    private void FlushExcessSaveEvents(SaveData _saveData)
    {
        // The first pass only collects kills and reclaims in list order; removal happens
        // afterwards, so the list is not changed while it is being enumerated.
        List<LockerKillEvent> killEvents = new List<LockerKillEvent>();
        List<ReclaimLockerEvent> reclaimEvents = new List<ReclaimLockerEvent>();
        foreach (GameEvent gameEvent in _saveData.KingdomBuilderList)
        {
            LockerKillEvent killEvent = gameEvent as LockerKillEvent;
            if (killEvent != null)
            {
                killEvents.Add(killEvent);
            }

            ReclaimLockerEvent reclaimEvent = gameEvent as ReclaimLockerEvent;
            if (reclaimEvent != null)
            {
                reclaimEvents.Add(reclaimEvent);
            }
        }

        foreach (LockerKillEvent killEvent in killEvents)
        {
            ReclaimLockerEvent matchingReclaim = null;
            // Takes the first unpaired reclaim in list order whose new item type equals the kill's
            // item type.
            foreach (ReclaimLockerEvent reclaimEvent in reclaimEvents)
            {
                // Find the most recent reclaim matching the kill.
                if (reclaimEvent.NewItemType.Type == killEvent.KillItemType.Type)
                {
                    matchingReclaim = reclaimEvent;
                    break;
                }
            }

            if (matchingReclaim != null)
            {
                // Clean out these events, as a kill only gets reclaimed once.
                reclaimEvents.Remove(matchingReclaim);
                // Removing the reclaim from reclaimEvents stops it pairing with a second kill of
                // the same type; kills with no match stay in the list.
                _saveData.KingdomBuilderList.Remove(matchingReclaim);
                _saveData.KingdomBuilderList.Remove(killEvent);

                matchingReclaim = null;
            }
        }

        // Clean out the rest of the ReclaimLockerEvents
        // Note: This only works when we understand what entities start in the kingdom. We currently don't have a model for
        // this, so hard-coding the assumption.
        foreach (ReclaimLockerEvent reclaimEvent in reclaimEvents)
        {
            // Every reclaim left unpaired is dropped from the save.
            _saveData.KingdomBuilderList.Remove(reclaimEvent);
        }


        // Ensure that no more than one LockerAddEvent exists per lockerIndex. This is for players
        // who joined mid-development and could have a bunch of these to reconcile.
        List<int> qualifyingLockerAddEvents = new List<int>();
        // Walks backwards so that the first LockerAddEvent met for each locker is the latest one,
        // and so that RemoveAt leaves the indices still to visit unchanged.
        for (int ii = (_saveData.KingdomBuilderList.Count - 1); ii >= 0; ii--)
        {
            LockerAddEvent lockerAddEvent = _saveData.KingdomBuilderList[ii] as LockerAddEvent;
            if (lockerAddEvent != null)
            {
                // Example: adds for locker 3 at positions 2, 5 and 9 keep position 9 and remove 5
                // and 2; if position 9 had a null item type, it would be removed and position 5
                // kept instead.
                if (!qualifyingLockerAddEvents.Contains(lockerAddEvent.lockerIdex) && lockerAddEvent.newItemType.Type != null)
                {
                    // lockerAddEvent is the latest (farthest to the end of the list) LockerAddEvent for this
                    // locker which indicates that the locker is not Glass Capped.
                    qualifyingLockerAddEvents.Add(lockerAddEvent.lockerIdex);
                }
                else
                {
                    // Remove all but the latest LockerAddEvent for the locker, and if
                    // newItemType is null again, remove them as well.
                    _saveData.kingdomBuilderList.RemoveAt(ii);
                }
            }
        }
    }

    /// <summary>
    /// Seeds a fresh save: the tutorial root quest is added and completed, the tutorial is switched
    /// on and a new GUID identifies the save.
    /// </summary>
    public void SetupNewKingdom(SaveData _saveData)
    {
        _saveData.KingdomBuilderList.Add(new QuestAddEvent(typeof(TutorialRootQuest)));
        _saveData.KingdomBuilderList.Add(new QuestCompleteEvent(typeof(TutorialRootQuest)));
        _saveData.tutorialEnabled = true;
        _saveData.UniqueSaveID = Guid.NewGuid().ToString();
    }

    /// <summary>
    /// IsLoading is set first, so save requests are ignored until UIHideLoadingPanelEvent clears
    /// it.
    /// </summary>
    public virtual void ProcessGameEvent(LoadProfileEvent _event)
    {
        EventManager.AddEvent(new UIHideWaitingPanelEvent());

        InfoCarrier.GetInfoCarrier().IsLoading = true;
        EventManager.AddEvent(new UIShowLoadingPanelEvent());
        string newProfileName = _event.profileName;

        // Compatibility with Chrome Builds
        if (_event.profileName.IndexOf("default") == 0)
        {
            // Names that begin with "default" go straight to loading.
            EventManager.AddEvent(new LoadKingdomStartEvent(_event.profileName));
        }
        else if (newProfileName == string.Empty)
        {
            // An empty name fails the prefix test, since IndexOf returns -1 for it, and lands
            // here: the profile panel is shown and the loading state is undone.
            EventManager.AddEvent(new UILoadProfilePanelEvent());
            EventManager.AddEvent(new UIHideLoadingPanelEvent());
        }
        else
        {
            EventManager.AddEvent(new LoadKingdomStartEvent(newProfileName));
        }
    }

    /// <summary>
    /// Stores a supplied save on disk under its own stamp, with the upload stamp set equal to it,
    /// then restarts the scene on that profile.
    /// </summary>
    public virtual void ProcessGameEvent(LoadAlternateSaveEvent _event)
    {
        _event.saveData.orderStampUpload = _event.saveData.orderStamp;
        Debug.Log(_event.saveData.advisorTask.Length);
        fileIO.SaveToDisk(_event.profileName, _event.saveData.orderStamp, fileIO.SerializeObject(_event.saveData));

        EventManager.AddEvent(new UIShowLoadingPanelEvent());

        EventManager.AddEvent(new RestartWithProfileEvent(_event.profileName));
    }

    public virtual void ProcessGameEvent(CreateNewProfileEvent _event)
    {
        // Trimming happens before validation, so surrounding spaces neither fail the check nor
        // become part of the name.
        _event.profileName = _event.profileName.Trim();
        if (FileIO.IsValidFilename(_event.profileName))
        {
            fileIO.SaveToWeb("default", 0, _event.profileName);
            // After recording the name under the "default" key, stores the marker string at stamp
            // 0, which LoadKingdomEvent turns into a new kingdom.
            fileIO.SaveToWeb(_event.profileName, 0, "newProfile");
            MusicManager.GetMusicManager().createNewProfile = true;
            EventManager.AddEvent(new RestartWithProfileEvent(_event.profileName));
        }
        else if (SplashPanel.PanelInstance != null)
        {
            // An invalid name is reported only when the splash panel exists; otherwise the request
            // is dropped with no message.
            SplashPanel.PanelInstance.NewProfileErrorText = "Invalid Name";
        }
    }

    /// <summary>
    /// Clears the per-session data in InfoCarrier so that nothing from the previous profile carries
    /// into the reloaded scene, then loads KingdomScene.
    /// </summary>
    public virtual void ProcessGameEvent(RestartWithProfileEvent _event)
    {
        InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
        InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
        InfoCarrier.GetInfoCarrier().ForceQuestRefresh = true;
        InfoCarrier.GetInfoCarrier().SaveData = null;
        // With the cache emptied, the next load has no cached save to compare against.
        InfoCarrier.GetInfoCarrier().SaveDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().RunDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().LootData = new LootData();
        InfoCarrier.GetInfoCarrier().MonsterTrophyValues = null;
        InfoCarrier.GetInfoCarrier().EncouragementValues = null;
        InfoCarrier.GetInfoCarrier().CodexEntries = null;
        InfoCarrier.GetInfoCarrier().CodexEntriesNew = null;
        InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Clear();
        // The defaults for the advisor task need to be here as a placeholder to avoid NulLReferenceExceptions
        // The task of refershing the KingdomPanel refers to these in the event the player reloads
        // and the panel and task are checking multiple frames before the game defaults these values
        // in the AdvisorManager's Refresh() method

        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[0] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[1] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[2] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        // The scene load comes last, after all the state it reads has been reset.
        Application.LoadLevel("KingdomScene");
    }

    /// <summary>
    /// Removes the profile's listing from the splash panel, clears the "default" key when no
    /// profiles remain and deletes the profile's local files in every case.
    /// </summary>
    public virtual void ProcessGameEvent(DeleteProfileEvent _event)
    {
        if (SplashPanel.PanelInstance != null && _event.profileButton != null)
        {
            SplashPanel.PanelInstance.removeProfileListing(_event.profileName, _event.profileButton);
        }

        // PanelInstance is checked for null here, as in the guard above.
        if (SplashPanel.PanelInstance != null && SplashPanel.PanelInstance.ProfileNames.Count == 0)
        {
            // With no profiles left, the "default" key is set to an empty string.
            fileIO.SaveToWeb("default", 0, string.Empty);
        }
        fileIO.DeleteFromDisk(_event.profileName);
    }

    /// <summary>
    /// Sends one queued dungeon run per call, and again only for a request seen when at most one of
    /// this type is still unprocessed.
    /// </summary>
    public virtual void ProcessGameEvent(SaveAllDungeonRunsEvent _event)
    {
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }

        //We only need to save once for a bunch of events
        List<GameEvent> events = EventManager.GetUnProcessessedEventsByType(typeof(SaveAllDungeonRunsEvent));
        if (events.Count <= 1 && InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count > 0)
        {
            // Only the head of the queue is sent; the waiting panel shows how many runs are
            // queued, this one included.
            EventManager.AddEvent(new SaveDungeonRunEvent(_event.profileName, InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue[0]));
            EventManager.AddEvent(new UIUpdateWaitingPanelEvent(string.Format(TextManager.getTextManager().GetText("System_Converting_Progress"), InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count)));
            // One count for the run just sent; SaveDungeonRunCompleteEvent removes it.
            SavingNum++;
        }
    }

    public virtual void ProcessGameEvent(SaveDungeonRunEvent _event)
    {
        fileIO.SaveDungeonRun(_event.profileName, _event.dungeonRunData);
    }

    /// <summary>
    /// Removes the first queued run whose RunGuid matches the event, then counts one write as
    /// finished even if no run matched.
    /// </summary>
    public virtual void ProcessGameEvent(SaveDungeonRunCompleteEvent _event)
    {
        List<DungeonRunSaveData> uploadQueue = InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue;
        for (int ii = 0; ii < uploadQueue.Count; ii++)
        {
            if (uploadQueue[ii].RunGuid == _event.runGuid)
            {
                InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.RemoveAt(ii);
                break;
            }
        }

        SavingNum--;

        // An empty queue ends the conversion: the waiting panel goes, and a
        // SaveKingdomCompleteEvent lowers the count once more and can send the saving panel out.
        if (InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count == 0)
        {
            EventManager.AddEvent(new UIHideWaitingPanelEvent());
            EventManager.AddEvent(new SaveKingdomCompleteEvent());
        }
    }

    public virtual void ProcessGameEvent(LoadDungeonRunsEvent _event)
    {
        fileIO.LoadDungeonRuns(_event.profileName);
    }

    /// <summary>
    /// Decides what follows a run load: handling a return from a dungeon, entering the building
    /// state after a profile load, or restoring the current state.
    /// </summary>
    public virtual void ProcessGameEvent(LoadRunsCompleteEvent _event)
    {
        if (InfoCarrier.GetInfoCarrier().ReturnedFromDungeon == true)
        {
            // Cleared at once so that a return is handled only one time.
            InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
            if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
            {
                InfoCarrier infoCarry = InfoCarrier.GetInfoCarrier();

                // After a normal dungeon, the run is queued for upload and attached, and quests
                // are refreshed.
                EventManager.AddEvent(new DungeonRunQueueUploadEvent(InfoCarrier.GetInfoCarrier().DungeonRunData));
                EventManager.AddEvent(new DungeonRunAttachEvent(InfoCarrier.GetInfoCarrier().DungeonRunData));
                EventManager.AddEvent(new QuestUpdateEvent());
            }
            else
            {
                // A puzzle dungeon grants its reward only when ScoreData.survival is set; the
                // completion screen is queued either way.
                if (InfoCarrier.GetInfoCarrier().ScoreData.survival)
                {
                    MapHandler mapHandle = (MapHandler)(EventManager.GetHandlerByType(typeof(MapHandler)));
                    mapHandle.givePuzzleReward = true;
                    EventManager.AddEvent(new SetPuzzleCompletionEvent(InfoCarrier.GetInfoCarrier().PrevDungeon));
                }
                EventManager.AddEventAtEndOfQueue(new UIShowCompletedPuzzleEvent(InfoCarrier.GetInfoCarrier().PrevDungeon));
            }

            // These go through AddEventAtEndOfQueue rather than AddEvent, and they finish with a
            // kingdom save tagged with this event's type.
            EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.TaskCompletion));
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.profileName, _event.GetType()));
        }
        else if (InfoCarrier.GetInfoCarrier().IsLoading == true)
        {
            // A profile load in progress starts the kingdom in the building state.
            EventManager.AddEvent(new SetStateEvent(KingdomState.Building));
        }
        else if (loadingPanel != null)
        {
            EventManager.AddEvent(new SetStateEvent(KingdomManager.kingdom.CurrentState));
        }

        // Every path ends by hiding the loading panel, which also clears IsLoading, and by
        // resetting random quests.
        EventManager.AddEvent(new UIHideLoadingPanelEvent());

        EventManager.AddEvent(new ResetRandomQuestEvent());
    }

    /// <summary>
    /// Opening the profile panel removes the loading panel if one exists.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowProfilePanelEvent _event)
    {
        if (loadingPanel != null)
        {
            loadingPanel.Destroy();
        }
    }

    public virtual void ProcessGameEvent(UIShowLoadingPanelEvent _event)
    {
        if (loadingPanel == null)
        {
            loadingPanel = LoadingPanel.CreateNew();
        }
    }

    /// <summary>
    /// Creates the waiting panel only while the field is null; repeated show events are ignored
    /// while it is set.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowWaitingPanelEvent _event)
    {
        if (convertingPanel == null)
        {
            convertingPanel = ConvertInfoPanel.CreateNew(TextManager.getTextManager().GetText("System_Wait"));
        }
    }

    public virtual void ProcessGameEvent(UIHideWaitingPanelEvent _event)
    {
        if (convertingPanel != null)
        {
            convertingPanel.Destroy();
        }
    }

    /// <summary>
    /// Message updates are dropped when no waiting panel exists.
    /// </summary>
    public virtual void ProcessGameEvent(UIUpdateWaitingPanelEvent _event)
    {
        if (convertingPanel != null)
        {
            ((ConvertInfoPanel)convertingPanel).Message = _event.message;
        }
    }

    /// <summary>
    /// Ends the loading state, refreshes the layer sets of the kingdom and map panels, then removes
    /// the loading panel.
    /// </summary>
    public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
    {
        InfoCarrier.GetInfoCarrier().IsLoading = false;
        EventManager.AddEvent(new LayerSetUpdateEvent(KingdomManager.interfaceManager.KingdomPanel.LayerSet));
        EventManager.AddEvent(new LayerSetUpdateEvent(KingdomManager.interfaceManager.MainMapPanel.LayerSet));
        if (loadingPanel != null)
        {
            loadingPanel.Destroy();
        }
    }

    /// <summary>
    /// Stores the player's choice to ignore save failures and marks the retry panel as closed.
    /// </summary>
    public virtual void ProcessGameEvent(SetIgnoreSaveFailEvent _event)
    {
        InfoCarrier.GetInfoCarrier().IgnoreSaveFail = _event.ignore;
        InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = false;
    }
    #endregion // Event Handling

}
