/*
 * Handles the map screen: choosing quests and dungeons, showing and hiding their info panels,
 * highlighting linked buttons, and adding and completing puzzles. selectedDungeon and
 * selectedQuest hold the current selection; the show handlers set one and clear the other. Several
 * handlers queue follow-up events: SetQuestEvent queues SetDungeonEvent, a dungeon with a forced
 * quest can queue SetQuestEvent, and showing info queues the matching highlight event.
 */
using System;

public class MapHandler : GameEventHandler
{
    /// <summary>
    /// Remembered so that HideExtraInfoEvent can restore the right panel.
    /// </summary>
    private DungeonBuildingBase selectedDungeon;
    private QuestBase selectedQuest;
	/// <summary>
	/// Passed to DoCompletion and reset to false after every completion event, so it must be set
	/// just before that event is handled.
	/// </summary>
	public bool givePuzzleReward;
    public MapHandler() : base(1)
    {
        typeList.Add(typeof(SetDungeonEvent));
		typeList.Add(typeof(SetPuzzlePackEvent));
		typeList.Add(typeof(SetQuestEvent));
		typeList.Add(typeof(AddPuzzleEvent));
        typeList.Add(typeof(ConfirmPuzzleEvent));
		typeList.Add(typeof(SetPuzzleCompletionEvent));
        typeList.Add(typeof(ShowDungeonInfoEvent));
		typeList.Add(typeof(ShowQuestInfoEvent));
        typeList.Add(typeof(HideExtraInfoEvent));
        typeList.Add(typeof(HideDungeonInfoEvent));
        typeList.Add(typeof(SwitchDungeonInfoEvent));
        typeList.Add(typeof(HighlightDungeonsEvent));
        typeList.Add(typeof(HighlightQuestEvent));
    	givePuzzleReward = false;
	}
	virtual public void ProcessGameEvent(ConfirmPuzzleEvent _event)
	{
		// A pack with no puzzles sends the panel back to the full puzzle list; otherwise the
		// pack's contents are shown.
		if(_event.puzzle.PuzzleList.Count <= 0)
		{
			_event.panel.UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, true);
		}
		else
		{
			_event.panel.ShowPuzzlePack(_event.puzzle);
		}
	}

	virtual public void ProcessGameEvent(SetPuzzleCompletionEvent _event)
	{
		foreach (PuzzleBase puzzle in InfoCarrier.GetInfoCarrier().Puzzles)
        {
			puzzle.PollContents();
			// Finished single puzzles are skipped, but packs have no Dungeon and are always
			// examined.
			if (!puzzle.IsComplete||puzzle.Dungeon==null)
			{
			if (puzzle.Dungeon != null)
			{
							

				// The first matching single puzzle is completed and saved, which ends the scan.
				if(puzzle.Dungeon.GetType() == _event.dungeonType.Type)
				{
					puzzle.IsComplete = true;
					puzzle.DoCompletion(givePuzzleReward);
					KingdomManager.AddSaveEvent(_event);
					break;
				}
			}
			else
			{
					var con = false;
					var con2 = false;
					// Any unfinished sub-puzzle marks the pack unfinished. The first unfinished
					// one for the event's dungeon is completed and saved. Every sub-puzzle is
					// expected to have a Dungeon.
					foreach (PuzzleBase sub in puzzle.PuzzleList)
					{
						if(sub.IsComplete == false)
						{
							puzzle.IsComplete = false;
						}
						if(!sub.IsComplete&&sub.Dungeon.GetType() == _event.dungeonType.Type)
						{
						sub.IsComplete = true;
						sub.DoCompletion(givePuzzleReward);
						con = true;
						KingdomManager.AddSaveEvent(_event);
						con2 = true;
						break;}
						else
						{
							if(sub.Dungeon.GetType() == _event.dungeonType.Type)
						{continue;}
							
						}
					}
				// con stays true only if a sub-puzzle was completed now and none remain
				// unfinished. For example, in a pack of three with two done, finishing the third
				// completes the pack as well.
				foreach (PuzzleBase sub in puzzle.PuzzleList)
					{
						if(sub.IsComplete == false)
						{
							
							con = false;
						}
					}
					if(con&&_event.dungeonType!=null)
					{puzzle.IsComplete = true;
						puzzle.DoCompletion(givePuzzleReward);}
					
					// Completing a sub-puzzle ends the scan over all puzzles.
					if(con2)
					{
						break;
					}
			}
			}
        }
		givePuzzleReward = false;
	}

	virtual public void ProcessGameEvent(AddPuzzleEvent _event)
    {
        // Stays true only when no puzzle of the requested type exists yet, so a duplicate request
        // changes nothing.
        var hasPuzzle = true;
        foreach (PuzzleBase puzzle in InfoCarrier.GetInfoCarrier().Puzzles)
        {
            if(puzzle.GetType() == _event.puzzleType.Type)
            {
                hasPuzzle = false;
                break;
            }
        }
        if (hasPuzzle)
        {
            var puzzle = (PuzzleBase) InstanceBuilder.Build(_event.puzzleType.Type);
            // New puzzles go to the front of the list. The toast and the NewPuzzles flag are
            // skipped while loading, but the save event is queued either way.
            InfoCarrier.GetInfoCarrier().Puzzles.Insert(0,puzzle);
            if (!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEvent(new UIToastAddEvent(ToastPuzzleAddedPanel.CreateNew(puzzle, null)));
                InfoCarrier.GetInfoCarrier().NewPuzzles = true;
            }
            KingdomManager.AddSaveEvent(_event);
        }
    }

    virtual public void ProcessGameEvent(SetQuestEvent _event)
    {
        InfoCarrier.GetInfoCarrier().ActiveQuest = _event.quest;
        var dungeons = KingdomManager.questManager.GetViableDungeons(_event.quest);
        Type selectDungeon = null;

        // Only the first viable dungeon is used; if there is none, the quest is set but no dungeon
        // follows.
        if (dungeons.Count > 0)
        {
            selectDungeon = dungeons[0];
        }

        if (selectDungeon != null)
        {
            DungeonBuilderBase setDungeon = null;
            var name = _event.questName;
            // The loop has no break, so the last building with that dungeon type wins and supplies
            // the name. If there is no such building, a new dungeon is built and the quest name is
            // kept.
            foreach (DungeonBuildingBase dungeonBuilder in KingdomManager.kingdom.Dungeons)
            {
                if (dungeonBuilder.Dungeon.GetType() == selectDungeon)
                {
                    setDungeon = dungeonBuilder.Dungeon;
                    name = dungeonBuilder.Name;
                }
            }

            if (setDungeon == null)
            {
                setDungeon = (DungeonBuilderBase) InstanceBuilder.Build(selectDungeon);
            }

            EventManager.AddEvent(new SetDungeonEvent(setDungeon, name, false));
        }
    }

	virtual public void ProcessGameEvent(SetPuzzlePackEvent _event)
	{
		InfoCarrier.GetInfoCarrier().CurrentPuzzleList = _event.puzzleList;
	}

    virtual public void ProcessGameEvent(SetDungeonEvent _event)
    {
        // Clears the map selection before recording the dungeon.
        selectedDungeon = null;
        selectedQuest = null;
        InfoCarrier.GetInfoCarrier().Dungeon = _event.dungeon.GetType();
        InfoCarrier.GetInfoCarrier().DungeonName = _event.dungeonName;
        InfoCarrier.GetInfoCarrier().IsPuzzleDungeon = _event.isPuzzle;
        // An active quest is dropped if this dungeon is not one of its viable dungeons.
        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
        {
            if (!KingdomManager.questManager.GetViableDungeons(InfoCarrier.GetInfoCarrier().ActiveQuest).Contains(_event.dungeon.GetType()))
            {
                InfoCarrier.GetInfoCarrier().ActiveQuest = null;
            }
        }
        else
        {
            // With no active quest, a dungeon that forces a quest selects it only if that quest is
            // among the current quests. SetQuestEvent then picks its own first viable dungeon and
            // queues another SetDungeonEvent.
            if (_event.dungeon.ForceQuest != null)
            {
                QuestBase activeQuest = null;
                foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
                {
                    if (quest.GetType() == _event.dungeon.ForceQuest)
                    {
                        activeQuest = quest;
                        break;
                    }
                }
                if (activeQuest != null)
                {
                    EventManager.AddEvent(new SetQuestEvent(activeQuest, activeQuest.Name));
                }
            }
        }
    }

    virtual public void ProcessGameEvent(ShowDungeonInfoEvent _event)
    {
        // When selected is false, the panel is shown without changing the selection or the
        // buttons.
        if (_event.selected)
        {
            selectedDungeon = _event.dungeonBuilding;
            selectedQuest = null;
            KingdomManager.kingdom.QuestGroup.ToggleAllOff();
            EventManager.AddEvent(new HighlightQuestEvent(selectedDungeon));
        }
        KingdomManager.interfaceManager.ShowDungeonInfoPanel(_event.shiftLeft);
        KingdomManager.interfaceManager.DungeonInfoPanel.SetDungeonInfo(_event.dungeonBuilding);
        EventManager.AddEvent(new AudioPaperShuffleEvent(0f));
    }

    virtual public void ProcessGameEvent(ShowQuestInfoEvent _event)
    {
        // Mirrors the dungeon case: selecting a quest switches off the dungeon buttons and
        // highlights the quest's dungeons.
        if (_event.selected)
        {
            selectedDungeon = null;
            selectedQuest = _event.quest;
            KingdomManager.kingdom.DungeonGroup.ToggleAllOff();
            EventManager.AddEvent(new HighlightDungeonsEvent(selectedQuest));
        }
        KingdomManager.interfaceManager.ShowQuestInfoPanel(_event.shiftLeft);
        KingdomManager.interfaceManager.QuestInfoPanel.SetQuestInfo(_event.quest);
        EventManager.AddEvent(new AudioPaperShuffleEvent(0f));
    }

    virtual public void ProcessGameEvent(HideDungeonInfoEvent _event)
    {
        // The sound plays only if something was selected. Dungeons without a button are skipped
        // when untoggling.
        if(selectedDungeon != null || selectedQuest != null)
        {
            EventManager.AddEvent(new AudioPaperShuffleEvent(0f));
        }
        selectedDungeon = null; 
        selectedQuest = null;
        KingdomManager.interfaceManager.ShowPlayerInfoPanel();
        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.BuildingButton != null)
            {
                dungeon.BuildingButton.ToggledOn = false;
                dungeon.BuildingButton.MouseOut();
            }
        }
    }

    virtual public void ProcessGameEvent(HideExtraInfoEvent _event)
    {
        KingdomManager.kingdom.DungeonGroup.RefreshAll();
        KingdomManager.kingdom.QuestGroup.RefreshAll();
        // Quest selection is checked before dungeon selection; with neither, the player panel
        // comes back.
        if (selectedQuest != null)
        {
            KingdomManager.interfaceManager.ShowQuestInfoPanel(false);
            KingdomManager.interfaceManager.QuestInfoPanel.SetQuestInfo(selectedQuest);
        }
        else if (selectedDungeon != null)
        {
            KingdomManager.interfaceManager.ShowDungeonInfoPanel(false);
            KingdomManager.interfaceManager.DungeonInfoPanel.SetDungeonInfo(selectedDungeon);
        }
        else
        {
            KingdomManager.interfaceManager.ShowPlayerInfoPanel();
        }
    }

    virtual public void ProcessGameEvent(SwitchDungeonInfoEvent _event)
    {
    }

    virtual public void ProcessGameEvent(HighlightDungeonsEvent _event)
    {
        _event.quest.QuestBuilding.BuildingButton.MouseOver();
		foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
		{
			// A dungeon is highlighted if it has a button and is either the quest's main dungeon
			// or a key in its DungeonList.
			if ((_event.quest.Dungeon == dungeon.DungeonType||_event.quest.DungeonList.ContainsKey(dungeon.DungeonType)) && dungeon.BuildingButton != null)
			{
				dungeon.BuildingButton.MouseOver();
			}
		}
    }

    virtual public void ProcessGameEvent(HighlightQuestEvent _event)
    {
        _event.dungeonBuilding.BuildingButton.MouseOver();
		// Hidden quests are skipped; the others light up when their main dungeon or DungeonList
		// matches this building's dungeon type.
		foreach(QuestBase quest in KingdomManager.questManager.CurrentQuests)
		{if(!quest.Hidden)
			{
			if(quest.Dungeon == _event.dungeonBuilding.DungeonType||quest.DungeonList.ContainsKey(_event.dungeonBuilding.DungeonType))
			{
				quest.QuestBuilding.BuildingButton.MouseOver();
			}}
		}
    }
}
