/*
 * Applies building, dungeon and slot events to the kingdom held by KingdomManager. The constructor
 * lists the event types it takes, and each one has its own ProcessGameEvent overload. Handlers
 * find buildings by exact runtime type. Several of them skip gold deductions, UI updates or queued
 * saves while InfoCarrier reports a load in progress. maxGlade carries state from spawn events to
 * the special edition check, and the two setup handlers share one timer that ends with
 * UIAnimationEndedEvent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BuildingHandler : GameEventHandler{
	/// <summary>
	/// Shared by both setup handlers through SetTimer and kept, so repeated setups restart the same
	/// timer.
	/// </summary>
	TimerObject timer;
    /// <summary>
    /// Highest Goat Glade level seen in a spawn event in special edition: -1 for none, otherwise 0
    /// or 1. It is only ever raised.
    /// </summary>
    private int maxGlade = -1;
    
    public BuildingHandler():base(1)
	{
		typeList.Add( typeof( BuildingUpgradeEvent));
		
		typeList.Add( typeof( AllowBuildingUpgradeEvent));
		
		typeList.Add( typeof( BuildingSpawnEvent));
		
		typeList.Add( typeof( BuildingSetupEvent));
		typeList.Add( typeof( BuildingDemolishEvent));
		
        typeList.Add(typeof(CheckBuildingDependenciesEvent));
        
        typeList.Add( typeof(ClickSlotEvent));
        
		typeList.Add(typeof(DungeonBuildingSpawnEvent));
		typeList.Add(typeof(DungeonBuildingSetupEvent));
		typeList.Add(typeof(DungeonBuildingDemolishEvent));
		
		typeList.Add(typeof(SlotPurchaseEvent));
		
		typeList.Add(typeof(LoadSlotEvent));
		typeList.Add(typeof(LockerSlotAddEvent));
        typeList.Add(typeof(ResolveSpecialEditionEvent));
        
    }
	
	
    /// <summary>
    /// Outside special edition, every Goat Glade of either level is demolished and removed. The
    /// glades are collected first because removing from Buildings inside its own foreach would
    /// break the enumeration. In special edition, the glade at level maxGlade is respawned if
    /// missing: after spawn events for levels 0 then 1, maxGlade is 1, so only a missing level 1
    /// glade is queued; with maxGlade at -1, nothing is.
    /// </summary>
    public virtual void ProcessGameEvent( ResolveSpecialEditionEvent _event)
    {
        if( InfoCarrier.GetInfoCarrier().SpecialEdition == false)
        {
			List<BuildingBase> removeBuildings = new List<BuildingBase>();
			foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
			{
				if( building.GetType() == typeof(GoatGlade_lvl0) ||
					building.GetType() == typeof(GoatGlade_lvl1))
				{
					removeBuildings.Add(building);
				}
			}
			foreach(BuildingBase glade in removeBuildings)
			{
				glade.Demolish();
				KingdomManager.kingdom.Buildings.Remove(glade);
			}
        }
        else
        {
            bool foundGlade0 = false;
            bool foundGlade1 = false;
			foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
			{
				if( building.GetType() == typeof(GoatGlade_lvl0))
				{
					foundGlade0 = true;
				}
				if( building.GetType() == typeof(GoatGlade_lvl1))
				{
					foundGlade1 = true;
				}
            }


            if (maxGlade == 0 && foundGlade0 == false)
            {
                EventManager.AddEvent(new BuildingSpawnEvent(typeof(GoatGlade_lvl0)));
            }

            if (maxGlade == 1 && foundGlade1 == false)
            {
                EventManager.AddEvent(new BuildingSpawnEvent(typeof(GoatGlade_lvl1)));
            }
        }
        Debug.Log( "Resolving special edition check");
    }
	/// <summary>
	/// Uses the first building of exactly the event's type. The upgrade goes ahead if gold covers
	/// UpgradeCost or a load is in progress, except that a Bank_lvl3 is refused once GoldAllowance
	/// reaches 30. The event is recorded with AddSaveEvent whenever the upgrade runs, but the gold
	/// deduction and the end-of-queue save happen only outside loading.
	/// </summary>
	public	virtual	void 	ProcessGameEvent( BuildingUpgradeEvent _event)
	{
		
		BuildingBase b = null;
		foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if( building.GetType() == _event.BuildingType.Type)
			{
				b = building;
				break;
			}
		}
		
		if( b != null)
		{
			if( KingdomManager.kingdom.Gold >= b.UpgradeCost || InfoCarrier.GetInfoCarrier().IsLoading == true)
			{
				bool upgrade = true;
				if( _event.BuildingType.Type == typeof( Bank_lvl3)
					&& InfoCarrier.GetInfoCarrier().GoldAllowance >= 30)
				{
					upgrade = false;
				}
				if( upgrade)
				{
					b.Upgrade();
					KingdomManager.AddSaveEvent( _event);
					if( InfoCarrier.GetInfoCarrier().IsLoading == false)
					{
						EventManager.AddEvent( new AddKingdomGoldEvent( -b.UpgradeCost));
						EventManager.AddEventAtEndOfQueue( new SaveKingdomEvent ( InfoCarrier.GetInfoCarrier().SaveData.profileName, _event.GetType()));
					}
				}
			}
			
		}
	}
	/// <summary>
	/// Compares against the event's Type directly and flags every building of that type, not just
	/// the first.
	/// </summary>
	public	virtual	void 	ProcessGameEvent( AllowBuildingUpgradeEvent _event)
	{
		foreach(BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if(building.GetType() == _event.buildingType)
			{
				building.CanUpgrade = true;
			}
		}
	}
	
	/// <summary>
	/// For each active quest with building requirements, one entry is struck from a copy of its
	/// list for each kingdom building of a listed type. Example: the quest needs A and B and the
	/// kingdom has only A, so one entry remains, and the quest completes only if AnyOneBuilding is
	/// set. With nothing remaining it completes in any case, is marked Complete and queues the
	/// quest completion state.
	/// </summary>
	public	virtual	void 	ProcessGameEvent( CheckBuildingDependenciesEvent _event)
	{
		foreach(QuestBase b in KingdomManager.questManager.CurrentQuests)
		{
			if( b.Active == true && b.Buildings.Count > 0)
			{
				
				List<Type> tempList = new List<Type>();
				tempList.AddRange( b.Buildings);
				
				foreach( BuildingBase bb in KingdomManager.kingdom.Buildings)
				{
					if( tempList.Contains( bb.GetType()))
					{
						tempList.Remove( bb.GetType());
					}
				}
				
				if( tempList.Count == 0 ||
					( tempList.Count < b.Buildings.Count && 
					b.AnyOneBuilding == true))
				{
					
					b.Complete = true;
					EventManager.AddEvent( new SetStateEvent( KingdomState.QuestCompletion));
				}
			}
		}
	}
	
	/// <summary>
	/// Returns without spawning for a null type, or for Goat Glades outside special edition. In
	/// special edition maxGlade is raised before the existence check, so a spawn event for a glade
	/// that already exists still records its level.
	/// </summary>
	public	virtual void ProcessGameEvent( BuildingSpawnEvent _event)
	{
		bool spawnTheBuilding = true;
		
		if( _event.buildingType.Type == null)
		{
			return;
		}
		
        if (InfoCarrier.GetInfoCarrier().SpecialEdition == false)
        {
			// Don't spawn a Goat Glade
			if( _event.buildingType.Type == typeof( GoatGlade_lvl0) ||
				_event.buildingType.Type == typeof( GoatGlade_lvl1))
			{
				return;
			}
		}
		else
		{
			
			if( _event.buildingType.Type == typeof( GoatGlade_lvl0))
			{
                maxGlade = Mathf.Max(maxGlade, 0);
            }
			if( _event.buildingType.Type == typeof( GoatGlade_lvl1))
			{
                maxGlade = Mathf.Max(maxGlade, 1);
            }
		}
		
		// At most one building per exact type: an existing one cancels the spawn.
		foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if( building.GetType() == _event.buildingType.Type)
			{
				spawnTheBuilding = false;
			}
		}

		if( spawnTheBuilding)
		{
			BuildingBase building = (BuildingBase) InstanceBuilder.Build( _event.BuildingType.Type);
			
			// If any existing building appears in the new instance's SeriesBuildings, the new
			// instance is demolished, and the UI setup event, save record and layer update are all
			// skipped.
			bool demolishInstead = false;
			foreach( BuildingBase b in KingdomManager.kingdom.Buildings)
			{
				if( building.SeriesBuildings.Contains( b.GetType()))
				{
					demolishInstead = true;
				}
			}
			if( demolishInstead)
			{
				building.Demolish();
			}
			else
			{
				EventManager.AddEvent( new UIBuildingSetupEvent( building));
				KingdomManager.AddSaveEvent( _event);
				
				// The layer update is skipped during loading.
				if( InfoCarrier.GetInfoCarrier().IsLoading == false)
				{
					EventManager.AddEvent( new LayerSetUpdateEvent(KingdomManager.interfaceManager.KingdomPanel.LayerSet));
				}
			}
		}
		
	}

	/// <summary>
	/// Setup runs after SetTimer. The dependency check is added at the end of the queue, so events
	/// already queued are processed before it.
	/// </summary>
	public	virtual void ProcessGameEvent( BuildingSetupEvent _event)
	{
		SetTimer();
				
		_event.building.SetupBuilding();
		EventManager.AddEventAtEndOfQueue( new CheckBuildingDependenciesEvent( _event.building));
	}
	/// <summary>
	/// Unlike BuildingSpawnEvent, the dungeon is built through its parameterless constructor and
	/// added to Dungeons here, and no save event is recorded. An existing dungeon of the same type
	/// cancels the spawn.
	/// </summary>
	public	virtual	void 	ProcessGameEvent( DungeonBuildingSpawnEvent _event)
	{
		
		bool spawnTheBuilding = true;
		foreach( DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
		{
			if( building.GetType() == _event.dungeonBuildingType)
			{
				spawnTheBuilding = false;
			}
		}

		if( spawnTheBuilding)
		{
			
			System.Reflection.ConstructorInfo ctr = _event.dungeonBuildingType.GetConstructor( System.Type.EmptyTypes);
			
			DungeonBuildingBase building = (DungeonBuildingBase)ctr.Invoke(null);
			building.ShouldAnimate = _event.shouldAnimate;
			KingdomManager.kingdom.Dungeons.Add( building);
			
			EventManager.AddEvent( new UIDungeonBuildingSetupEvent( building));

			if( InfoCarrier.GetInfoCarrier().IsLoading == false)
			{
				EventManager.AddEvent( new LayerSetUpdateEvent(KingdomManager.interfaceManager.MainMapPanel.LayerSet));
			}
		}
		
	}
	
	public	virtual void ProcessGameEvent( DungeonBuildingSetupEvent _event)
	{
		SetTimer();
		_event.building.SetupDungeon();
	}
	
	/// <summary>
	/// Matches are collected first so the list is not changed while it is being enumerated. The
	/// event is saved only when at least one building was removed, so a demolish for an absent type
	/// leaves no save record.
	/// </summary>
	public	virtual void ProcessGameEvent( BuildingDemolishEvent _event)
	{

		List<BuildingBase> buildingsToDemolish = new List<BuildingBase>();
		foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if( building.GetType() == _event.buildingType.Type)
			{
				buildingsToDemolish.Add( building);
			}
		}
		foreach( BuildingBase building in buildingsToDemolish)
		{
			building.Demolish();
			KingdomManager.kingdom.Buildings.Remove(building);
		}
		if( buildingsToDemolish.Count > 0)
		{
			KingdomManager.AddSaveEvent( _event);
		}
	}
	
	/// <summary>
	/// Removes each match from Dungeons, and also from RandomDungeons when it is listed there, then
	/// queues a DungeonRunAttachEvent for every run saved on it. ShouldAnimate is set before
	/// Demolish so the event's choice applies to the demolition.
	/// </summary>
	public	virtual	void 	ProcessGameEvent( DungeonBuildingDemolishEvent _event)
	{
		List<DungeonBuildingBase> buildingsToDemolish = new List<DungeonBuildingBase>();
		foreach( DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
		{
			if( building.GetType() == _event.dungeonBuildingType)
			{
				buildingsToDemolish.Add( building);
			}
		}
		foreach( DungeonBuildingBase building in buildingsToDemolish)
		{
			building.ShouldAnimate = _event.shouldAnimate;
			building.Demolish();
			KingdomManager.kingdom.Dungeons.Remove(building);
			if(KingdomManager.kingdom.RandomDungeons.Contains( building))
			{
				KingdomManager.kingdom.RandomDungeons.Remove(building);
			}

			foreach( DungeonRunSaveData saveData in building.DungeonRuns)
			{
				EventManager.AddEvent( new DungeonRunAttachEvent(saveData));
			}
		}
	}

	/// <summary>
	/// Returns while more than one ClickSlotEvent is still unprocessed, so a queued burst of clicks
	/// does not activate a slot for each one.
	/// </summary>
	public	 virtual	void 	ProcessGameEvent( ClickSlotEvent _event)
	{
		if(EventManager.GetUnProcessessedEventsByType( typeof(ClickSlotEvent)).Count > 1)
		{
			return;
		}
		_event.slot.Activate( _event.building, _event.panel);
	}
	/// <summary>
	/// Keeps at most one slot of each type per building: the purchase is dropped if the building
	/// already has that slot type. The slot replaced is the first plain BuildingSlot, or else the
	/// first EmptySlot; with neither, nothing happens. Outside loading, the building panel is shown
	/// again and a save is queued at the end of the queue. The overlay buttons are rebuilt in every
	/// case.
	/// </summary>
	public	virtual	void	ProcessGameEvent( SlotPurchaseEvent _event)
	{
		
		BuildingSlot newSlot = null;
		BuildingBase b = null;
		
		foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if( building.GetType() == _event.buildingType.Type)
			{
				b = building;
				break;
			}
		}
		
		if( b == null)
		{
			return;
		}
		
		foreach(BuildingSlot bs in b.Slots)
		{
			if( bs.GetType() == _event.SlotType.Type)
			{
				return;
			}
		}
		
		foreach(BuildingSlot bs in b.Slots)
		{
			if( bs.GetType() == typeof( BuildingSlot))
			{
				newSlot = bs;
				break;
			}
		}
		
		if( newSlot == null)
		{
			foreach(BuildingSlot bs in b.Slots)
			{
				if( bs.GetType() == typeof( EmptySlot))
				{
					newSlot = bs;
					break;
				}
			}
		}
		
		
		if( newSlot == null)
		{
			return;
		}
		
		if( _event.SlotType.Type == null)
		{
			return;
		}
		
		BuildingSlot bSlot = (BuildingSlot)InstanceBuilder.Build( _event.SlotType.Type);
		
		KingdomManager.AddSaveEvent( _event);
		
		b.Slots.Remove( newSlot);
		
		b.Slots.Add( bSlot);

		
		if( InfoCarrier.GetInfoCarrier().IsLoading == false)
		{
			b.ShowBuildingPanel();

			EventManager.AddEventAtEndOfQueue( new SaveKingdomEvent ( InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
		}		
		EventManager.AddEvent( new HideMouseOverButtonEvent());
		
		b.SetupPrepOverlayButtons();

	}
	
	
	/// <summary>
	/// Adds a LockerSlot only to AdventurersGuild_lvl3, and only while it has fewer than 9 slots of
	/// any kind: with 8 slots a ninth is added, and with 9 the event is ignored.
	/// </summary>
	public virtual void ProcessGameEvent( LockerSlotAddEvent _event)
	{
		BuildingBase b = null;
		
		foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if( building.GetType() == typeof( AdventurersGuild_lvl3))
			{
				b = building;
				break;
			}
		}
		
		if( b == null)
		{
			return;
		}
		
		if( b.Slots.Count >= 9)
		{
			return;
		}
		
		BuildingSlot bSlot = new LockerSlot();
		
		KingdomManager.AddSaveEvent( _event);
		
		b.Slots.Add( bSlot);

		
		if( InfoCarrier.GetInfoCarrier().IsLoading == false)
		{
			b.ShowBuildingPanel();

			EventManager.AddEventAtEndOfQueue( new SaveKingdomEvent ( InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
		}		
		EventManager.AddEvent( new HideMouseOverButtonEvent());
		
		b.SetupPrepOverlayButtons();

	}
	
	/// <summary>
	/// The building type arrives as a string resolved with Type.GetType, and the last matching
	/// building wins because this loop does not break.
	/// </summary>
	public	virtual void ProcessGameEvent( LoadSlotEvent _event)
	{
		
		BuildingBase b = null;
		
		foreach( BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if( building.GetType() == Type.GetType( _event.buildingType))
			{
				b = building;
			}
		}
		
		if( b == null)
		{
			return;
		}
		
		BuildingSlot emptySlot = null;
		
		// The first fitting slot in list order is replaced. A plain or empty slot fits any new
		// slot, while an existing LockerSlot with no Item fits only when the new slot is a
		// LockerSlot or LockerSlot_reclaim.
		foreach( BuildingSlot bSlot in b.Slots)
		{
			if( bSlot.GetType() ==  typeof(BuildingSlot)  || bSlot.GetType() == typeof( EmptySlot))
			{
				emptySlot = bSlot;
				break;
			}
			else if( bSlot.GetType() ==  typeof(LockerSlot))
			{
				if( _event.newSlot.GetType()  == typeof(LockerSlot_reclaim) || 
					_event.newSlot.GetType()  == typeof(LockerSlot))
				{
					if( bSlot.Item == null)
					{
						emptySlot = bSlot;
						break;
					}
				}
			}
		}
		
		if( emptySlot == null)
		{
			return;
		}
		b.Slots.Remove( emptySlot);
		
		b.Slots.Add( _event.newSlot);
		
		b.SetupPrepOverlayButtons();
		KingdomManager.interfaceManager.RefreshBuildingPanels();
		
	}
	
	
		
	
    #region HELPERS
    /// <summary>
    /// During loading, UIAnimationEndedEvent is queued at once instead of waiting. Otherwise an
    /// existing timer is restarted at 2, and only the first call creates one, so back-to-back
    /// setups reuse a single timer rather than creating one each.
    /// </summary>
    private void SetTimer()
    {
		if( InfoCarrier.GetInfoCarrier().IsLoading)
		{
			EventManager.AddEvent( new UIAnimationEndedEvent());
		}
		else if( timer != null)
		{
			timer.ResetTimer( 2f);
		}
		else
		{
			timer = TimerObject.CreateNew( 2, new UIAnimationEndedEvent());
		}
    }
    #endregion	
}
