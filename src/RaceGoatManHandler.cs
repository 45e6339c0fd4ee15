/*
 * Collects the gods whose altars spawn in eligible dungeons. On a full regen or a qualifying level
 * up, it queues a conversion to a random collected god whose type differs from the current god's.
 * A conversion bonus queues a full regen and raises the conversion threshold by 10. That regen
 * causes a switch only while altarDive is still false. WorshipNextGod also reveals each altar of
 * the chosen god on the root dungeon grid, and animates those altars when that grid is the current
 * one.
 */
using System.Collections.Generic;
using UnityEngine;


public class RaceGoatManHandler : GameEventHandler
{
	/// <summary>
	/// Set by the first WorshipNextGod call that has choices and never cleared here. After that,
	/// full-regen events no longer cause switches, though level ups still do.
	/// </summary>
	protected bool altarDive;
	/// <summary>
	/// Distinct god instances seen at eligible altars, with GodPactmaker excluded. The list can
	/// include the current god, which the draw skips.
	/// </summary>
	protected List<GodBase> godChoices;
	public RaceGoatManHandler()
	: base(6) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(AltarSpawnEvent));
		typeList.Add(typeof(PlayerFullRegenEvent));
		godChoices = new List<GodBase>();
	}// end constructor
		
	public virtual void ProcessGameEvent(PlayerFullRegenEvent _event)
	{
		if(!altarDive)
		{
			WorshipNextGod();
		}// end if
	}//end ProcessGameEvent()
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player));
		GameManager.player.ConversionThreshold += 10;
	}
	
	public virtual void ProcessGameEvent(AltarSpawnEvent _event)
	{
		if(_event.parentLevel.IsMainDungeon ||
			InfoCarrier.GetInfoCarrier().Dungeon == typeof(NagaCityDungeon) ||
			InfoCarrier.GetInfoCarrier().Dungeon == typeof(TowerDungeon01) ||
			InfoCarrier.GetInfoCarrier().Dungeon == typeof(ViciousTowerDungeon01))
		{
			if(!godChoices.Contains(_event.god) &&
						_event.god.GetType() != typeof(GodPactmaker))
			{
				godChoices.Add(_event.god);
			}// end if
		}// end if
	}// end ProcessGameEvent()
	
	public virtual void WorshipNextGod()
	{
		if(godChoices.Count > 0)
		{
			altarDive = true;
			bool alreadyWorshipped = false;
			GodBase nextGod = null;
			GodHandler handler = (GodHandler)EventManager.GetHandlerByType(typeof(GodHandler));
			// Draws again until the pick's type differs from the current god's. If the only choice
			// matches, it returns without converting, but altarDive stays set.
			while(!alreadyWorshipped)
			{
				alreadyWorshipped = true;
				// The int overload of Random.Range excludes its maximum, so the index always falls
				// within the list.
				nextGod = godChoices[UnityEngine.Random.Range(0, godChoices.Count)]; // choose
				if(handler != null)
				{
					if(handler.currentGod != null &&
						nextGod.GetType() == handler.currentGod.GetType())
					{
						alreadyWorshipped = false;
						if(godChoices.Count == 1)
							return;
					}// end if
				}// end if
			}// end while
			EventManager.AddEventAtEndOfQueue(new ConvertGodEvent(nextGod.HandlerType, nextGod, 0));
			GridLevel mGrid = GameManager.gridManager.RootDungeon.MyGrid;
			for(int i = 0; i < mGrid.xBlocks; i++)
			{
				for(int j = 0; j < mGrid.yBlocks; j++)
				{
					var pickups = mGrid.GetPickupList(i, j);
					foreach(PickupBase pickup in pickups)
					{
						if(pickup.GetType() == typeof(AltarInteraction) &&
								((AltarInteraction)pickup).god.GetType() == nextGod.GetType())
						{
							EventManager.AddEvent(new RevealEvent(mGrid, i, j, false, false));
							if(mGrid == GameManager.gridManager.CurrentGrid)
							{
								EventManager.AddEvent(new AnimLevelUpEvent(i, j, 0.01f));
							}// end if
						}// end if
					}// end foreach
				}//end for j
			}//end for i
		}// end if
	}//end WorshipNextGod()
		
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		if(_event.extraExperience < GameManager.player.ExpNextLevel)
		{
			WorshipNextGod();
		}// end if
	}// end ProcessGameEvent()
}//end class
