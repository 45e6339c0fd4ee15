/*
 * Handles kingdom state changes and chooses which hint number the kingdom shows. A SetStateEvent
 * stores the new state, updates the overlay of every building and dungeon, queues SetHintEvent(0)
 * so the hint is recomputed, and passes the state to the interface manager; entering the map also
 * queues a MapEnteredEvent first. A SetHintEvent moves the hint up or down by one, or, for zero,
 * recomputes it from which building types exist, completed quests and gold. BuildingExists is the
 * shared exact-type lookup over buildings and dungeons.
 */
#region USINGS
using UnityEngine;
#endregion

public class KingdomStateHandler : GameEventHandler
{
    #region CONSTRUCTOR

    public KingdomStateHandler() : base(1)
	{
		// Registers the event types this handler receives.
		typeList.Add(typeof(SetStateEvent));
		typeList.Add(typeof(SetHintEvent));
	}
    #endregion

    #region EVENT_HANDLE

    public virtual void ProcessGameEvent(SetStateEvent _event)
	{
        if (_event.newState == KingdomState.Map)
        {
            // Queued before the state changes, so it is ahead of the SetHintEvent queued below.
            EventManager.AddEvent(new MapEnteredEvent());
        }

		KingdomManager.kingdom.CurrentState = _event.newState;
		
		foreach(BuildingBase B in KingdomManager.kingdom.Buildings)
		{
			B.SetStateOverlay(_event.newState);
		}
		
		foreach(DungeonBuildingBase DB in KingdomManager.kingdom.Dungeons)
		{
			DB.SetStateOverlay(_event.newState);
		}

        EventManager.AddEvent(new SetHintEvent(0));
		
		KingdomManager.interfaceManager.SetState(_event.newState);
	}

    /// <summary>
    /// Matches by exact runtime type, so each building level counts only when that exact type is
    /// passed; it scans both lists to the end and returns false when both are empty.
    /// </summary>
    public static bool BuildingExists(System.Type _buildType)
    {
        bool hasBuilding = false;

        foreach (BuildingBase B in KingdomManager.kingdom.Buildings)
        {
            if (B.GetType() == _buildType)
            {
                hasBuilding = true;
            }
        }
        foreach (DungeonBuildingBase B in KingdomManager.kingdom.Dungeons)
        {
            if (B.GetType() == _buildType)
            {
                hasBuilding = true;
            }
        }

        return hasBuilding;
    }

    public virtual void ProcessGameEvent(SetHintEvent _event)
	{
        // Only the sign matters: any positive value adds one and any negative value subtracts one.
        if (_event.newHint > 0)
        {
            KingdomManager.kingdom.HintNum++;
        }
        else if (_event.newHint < 0)
        {
            KingdomManager.kingdom.HintNum--;
        }
        else
        {
            // Default when no rule below matches. The checks run in order and each match
            // overwrites the last, so later rules win: with both a Tavern and a Bazaar_lvl0 the
            // result is 20, not 3, and the final gateway rule overrides everything when gold is
            // 150 or less.
            KingdomManager.kingdom.HintNum = 1;

            if (BuildingExists(typeof(TutorialDungeon01_Building)) || BuildingExists(typeof(TutorialDungeon02_Building)))
            {
                KingdomManager.kingdom.HintNum = 0;
            }

            if (BuildingExists(typeof(Tavern)))
            {
                KingdomManager.kingdom.HintNum = 3;
            }

            if ((BuildingExists(typeof(ExplorerGuild)) || BuildingExists(typeof(ExplorerGuild_lvl2))) && InfoCarrier.GetInfoCarrier().NewPuzzles)
            {
                KingdomManager.kingdom.HintNum = 15;
            }

            if (BuildingExists(typeof(AdventurersGuild_lvl0)))
            {
                KingdomManager.kingdom.HintNum = 2;
            }

            // These rules read Gold rather than GoldDisplay, which the gold panel shows, and this
            // one also needs the quest in CompleteQuests.
            if (BuildingExists(typeof(BlackSmith_lvl1)) && KingdomManager.questManager.CompleteQuests.Contains(typeof(BlacksmithQuest2)) && KingdomManager.kingdom.Gold >= 400)
            {
                KingdomManager.kingdom.HintNum = 16;
            }

            if (BuildingExists(typeof(BlackSmith_lvl2)) && KingdomManager.questManager.CompleteQuests.Contains(typeof(BlacksmithQuest3)) && KingdomManager.kingdom.Gold >= 800)
            {
                KingdomManager.kingdom.HintNum = 17;
            }

            if (BuildingExists(typeof(ThiefDen_lvl0)) && BuildingExists(typeof(Church_lvl0)) && BuildingExists(typeof(WizardsTower_lvl0)) && KingdomManager.kingdom.Gold >= 150)
            {
                KingdomManager.kingdom.HintNum = 4;
            }

            if (BuildingExists(typeof(AdventurersGuild_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 9;
            }

            if (BuildingExists(typeof(ThiefDen_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 10;
            }

            if (BuildingExists(typeof(Church_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 11;
            }

            if (BuildingExists(typeof(WizardsTower_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 12;
            }

            if (BuildingExists(typeof(ElfHome_lvl0)) && BuildingExists(typeof(DwarfHome_lvl0)) && KingdomManager.kingdom.Gold >= 200)
            {
                KingdomManager.kingdom.HintNum = 14;
            }

            if (BuildingExists(typeof(AdventurersGuild_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 8;
            }

            if (BuildingExists(typeof(ThiefDen_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 5;
            }

            if (BuildingExists(typeof(Church_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 6;
            }

            if (BuildingExists(typeof(WizardsTower_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 7;
            }

            if (BuildingExists(typeof(BlackSmith)) && KingdomManager.kingdom.Gold >= 200)
            {
                KingdomManager.kingdom.HintNum = 13;
            }

            // Applies only when a Bank_lvl1 exists and no Bazaar_lvl1 does.
            if (BuildingExists(typeof(Bank_lvl1)) && !BuildingExists(typeof(Bazaar_lvl1)))
            {
                KingdomManager.kingdom.HintNum = 19;
            }

            if (BuildingExists(typeof(Bazaar_lvl0)))
            {
                KingdomManager.kingdom.HintNum = 20;
            }

            if (BuildingExists(typeof(WarriorGatewayDungeon_Building)) && KingdomManager.kingdom.Gold <= 150)
            {
                KingdomManager.kingdom.HintNum = 21;
            }
        } 

        // Panels are only refreshed in the Building state, so the new hint appears once the player
        // is back there.
        if (KingdomManager.kingdom.CurrentState == KingdomState.Building)
        {
            KingdomManager.interfaceManager.RefreshPanels();
        }
    }
    #endregion
}
