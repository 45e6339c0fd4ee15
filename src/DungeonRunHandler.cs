/*
 * Handles three dungeon-run events. The legacy add event is rebuilt into a DungeonRunSaveData and
 * raised again as an attach event and an upload-queue event, both holding the same object.
 * Attaching files a run under the kingdom dungeon of matching type, or else under the kingdom's
 * unattached runs, and uses RunGuid to avoid duplicates. Queuing adds the run to InfoCarrier's
 * upload queue and requests a save. In all three handlers, a run is acted on only when both
 * Victory and Escape are set.
 */
using System;

public class DungeonRunHandler : GameEventHandler
{
	public DungeonRunHandler() : base(1) 
	{
		// Lists the event types this handler takes; each one has a matching ProcessGameEvent
		// overload.
		typeList.Add(typeof(DungeonRunQueueUploadEvent));
		typeList.Add(typeof(DungeonRunAttachEvent));
		typeList.Add(typeof(DungeonRunAddEvent));
	}
	
	public virtual void ProcessGameEvent(DungeonRunAttachEvent _event)
	{
		
		try
		{
			if (InfoCarrier.GetInfoCarrier().SaveData != null)
			{
				// A run that is not both victorious and escaped, or that belongs to another save's
				// UniqueSaveID, is dropped here without a log.
				if (_event.dungeonRun != null && _event.dungeonRun.Victory && _event.dungeonRun.Escape && _event.dungeonRun.UniqueSaveID == InfoCarrier.GetInfoCarrier().SaveData.UniqueSaveID)
				{
					bool valid = false;
					if (KingdomManager.kingdom != null)
					{
						if (KingdomManager.kingdom.Dungeons != null) 
						{
							
							DungeonBuildingBase kingdomDungeon;
							DungeonRunSaveData run;
							// Only the first dungeon whose type matches is used, because the loop
							// breaks after it. A dungeon with a null DungeonType logs a warning,
							// and the scan goes on.
							for (int dungeonIndex = 0; dungeonIndex < KingdomManager.kingdom.Dungeons.Count; dungeonIndex++)
							{
								kingdomDungeon = KingdomManager.kingdom.Dungeons[dungeonIndex];	
								if (kingdomDungeon.DungeonType != null)
								{
									if (kingdomDungeon.DungeonType == _event.dungeonRun.DungeonType.Type)
									{
										valid = true;
										for(int runIndex = 0; runIndex < kingdomDungeon.DungeonRuns.Count; runIndex++)
										{
											run = kingdomDungeon.DungeonRuns[runIndex];
											// A run whose RunGuid is already among that dungeon's
											// runs is not added again.
											if (run.RunGuid == _event.dungeonRun.RunGuid)
											{
												valid = false;
												break;
											}
										}
										if (valid)
										{
											kingdomDungeon.AddDungeonRun(_event.dungeonRun);
										}
										break;
									}	
								}
								else
								{
									UnityEngine.Debug.LogError("Attach Issue - >  The DungeonType was null");		
									EventManager.AddEvent(new SaveStatEvent("Warning", "Attach Issue - >  The DungeonType was null"));
									
								}
							}
							
						}
						else
						{
							UnityEngine.Debug.LogError("Attach Issue - >  The Dungeons collection was null");	
							EventManager.AddEvent(new SaveStatEvent("Warning", "Attach Issue - >  The Dungeons collection was null"));
						}
						
						if (KingdomManager.kingdom.UnattachedRuns != null) 
						{
							// valid is false both when no dungeon matched and when the matching
							// dungeon already held this RunGuid, so either case reaches here. The
							// unattached list then gets the run, unless it already holds the same
							// RunGuid.
							if (!valid)
							{
								valid = true;
								for(int i = 0; i < KingdomManager.kingdom.UnattachedRuns.Count; i++)
								{								
									if (KingdomManager.kingdom.UnattachedRuns[i].RunGuid == _event.dungeonRun.RunGuid)
									{
										valid = false;
										break;
									}
								}
								
								if (valid)
								{
									KingdomManager.kingdom.UnattachedRuns.Add(_event.dungeonRun);
								}
								
							}						
						}
						else
						{
							UnityEngine.Debug.LogError("Attach Issue - >  The unattached runs object was null ");	
							EventManager.AddEvent(new SaveStatEvent("Warning", "Attach Issue - > The unattached runs object was null "));
						}
						
					}
					else
					{
						UnityEngine.Debug.LogError("Attach Issue - >  The kingdomObject was null ");	
						EventManager.AddEvent(new SaveStatEvent("Warning", "Attach Issue - > The kingdomObject was null "));
					}
				}
			}	
			else
			{
				UnityEngine.Debug.LogError("Attach Issue - >  The saveData was null ");	
				EventManager.AddEvent(new SaveStatEvent("Warning", "Attach Issue - > The saveData was null"));
			}
			
		}
		catch(Exception ex)
		{ 
			// Any exception while attaching is logged and reported as a warning stat event,
			// instead of being passed on.
			UnityEngine.Debug.LogError("There was an error attaching a dungeon run! Call Devon! NOW! " + ex.ToString());	
			EventManager.AddEvent(new SaveStatEvent("Warning", "Dungeon run not attached-" + ex.ToString()));
		}
		
	}
	
	
	public virtual void ProcessGameEvent(DungeonRunQueueUploadEvent _event)
	{
		if (_event.dungeonRun != null && _event.dungeonRun.Victory && _event.dungeonRun.Escape)
		{
			bool valid = true;
			// The scan has no break, so it runs to the end of the list even after a match. Any
			// match keeps the run out of the queue.
			for (int i = 0; i < InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count; i++)
			{
				DungeonRunSaveData check = InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue[i];
				
				if (_event.dungeonRun.RunGuid == check.RunGuid)
				{
					valid = false;
				}
			}
			
			if (valid)
			{
				InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(_event.dungeonRun);
				// Every run that is added is followed by a save of all runs for the current
				// profile.
				EventManager.AddEvent(new SaveAllDungeonRunsEvent(InfoCarrier.GetInfoCarrier().ProfileName));
			}
		}
	}
	
    [Obsolete("USED FOR COVERSION ONLY", false)]
    public virtual void ProcessGameEvent(DungeonRunAddEvent _event)
	{
		if (_event.escape && _event.victory)
		{
			// The record starts with InfoCarrier's current RunGuid and save ID, and InfoCarrier's
			// RunGuid is then cleared. The RunGuid is overwritten below with the event's own
			// runGuid.
			DungeonRunSaveData _dungeonRunData = new DungeonRunSaveData(InfoCarrier.GetInfoCarrier().RunGuid,  InfoCarrier.GetInfoCarrier().SaveData.UniqueSaveID);
			
			InfoCarrier.GetInfoCarrier().RunGuid = null;
						
			_dungeonRunData.DungeonType = new TypeWrapper(_event.DungeonType.Type);
			_dungeonRunData.Time = _event.time;
			_dungeonRunData.Badges = _event.badges;
			_dungeonRunData.Class = new TypeWrapper(_event.myClass.Type);
			_dungeonRunData.Race = new TypeWrapper(_event.myRace.Type);
			_dungeonRunData.Victory = _event.victory;
			_dungeonRunData.Escape = _event.escape;
			_dungeonRunData.RunGuid = _event.runGuid;
			
			// Both events get the same data object, and a waiting panel is shown as well.
			EventManager.AddEvent(new DungeonRunAttachEvent(_dungeonRunData));
			EventManager.AddEvent(new DungeonRunQueueUploadEvent(_dungeonRunData));
			EventManager.AddEvent(new UIShowWaitingPanelEvent());
		}
	}
}
