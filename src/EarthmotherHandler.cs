/*
 * Turns game events into Earthmother piety changes and boon results. The constructor lists the ten
 * handled event types, each matching one ProcessGameEvent overload. Petrifying enemies raises
 * piety, while killing plants or life-stealing lowers it, and each of these also logs a codex
 * entry. Each boon first marks itself used, usually spawns random plants (twice as many while
 * EarthmotherCorrodeHandler is registered), applies its own effect and logs its piety cost last.
 * The small PietyEffectBase classes at the end carry the fixed amounts, texts and sprites those
 * logs use.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class EarthmotherHandler : BaseGodHandler
{
	public EarthmotherHandler(GodBase _god) : base(_god)
	{
		typeList.Add(typeof(EnemyPetrifyEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(PlayerLifeStealEvent));
		typeList.Add(typeof(BoonPlantationEvent));
		typeList.Add(typeof(BoonClearanceEvent));
		typeList.Add(typeof(BoonGreenbloodEvent));
		typeList.Add(typeof(BoonEntangleEvent));
		typeList.Add(typeof(BoonVineFormEvent));
		typeList.Add(typeof(BoonEarthPowerEvent));
		typeList.Add(typeof(OnWorshipEvent));
	}
	/// <summary>
	/// Picks one of five plant types uniformly; integer Random.Range excludes its upper bound, so
	/// the index is 0 to 4.
	/// </summary>
	private Type PickPlant()
	{
		List<Type> types = new List<Type>();
		types.Add(typeof(Plant));
		types.Add(typeof(PoisonPlant));
		types.Add(typeof(ManaBurnPlant));
		types.Add(typeof(BarbPlant));
		types.Add(typeof(ErodePlant));
		
		return types[UnityEngine.Random.Range(0,types.Count)];
	}
	/// <summary>
	/// Queues up to _plantNum level-11 plant spawns on the current grid, capped by its clear
	/// blocks: asking for 5 with 3 clear spawns 3. Every spawn passes a default GridPos.
	/// </summary>
	private void SpawnPlants(int _plantNum)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		if (grid.CountClearBlocks() < _plantNum)
		{
			_plantNum = grid.CountClearBlocks();
		}
		for (int i = 0; i < _plantNum; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11,grid , new GridPos(), null));
		}
	}

	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		// IsSubclassOf is false for an exact PlantBase, so only types derived from it count as
		// plants here; petrifying a plant gives 5, any other enemy 10.
		if (_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
		{
			LogPietyEffect(new EarthmotherPlantPiety());
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Earthmother_02"));
		}
		else
		{
			LogPietyEffect(new EarthmotherPetrifyPiety());
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Earthmother_01"));
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Only plant deaths matter, costing 15; other deaths are ignored.
		if (_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
		{
			LogPietyEffect(new EarthmotherKillPlantPiety());
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Earthmother_01"));
		}
	}
	public virtual void ProcessGameEvent(PlayerLifeStealEvent _event)
	{
		// Every life-steal event costs 5, with no condition.
		LogPietyEffect(new EarthmotherLifeStealPiety());
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Earthmother_03"));
	}
	
	/// <summary>
	/// Turns each blood pickup on a non-wall cell into a random plant, or two plants while the
	/// corrode handler is registered, and refunds 5 per blood. With cost 30 and 4 blood the log
	/// gets -30 + 20 = -10.
	/// </summary>
	public virtual void ProcessGameEvent(BoonPlantationEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		int healedAmount = 0;
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		for (int x = 0; x < grid.xBlocks; x++)
		{
			for (int y = 0; y < grid.yBlocks; y++)
			{
				// Pickups are collected and removed after the foreach so the list being enumerated
				// is not changed mid-loop.
				List<PickupBase> toRemove = new List<PickupBase>();
				foreach (PickupBase pickup in grid.GetPickupList(x,y))
				{
					if (pickup is BloodPickup &&   grid.IsWall(x,y) == false)
					{
						pickup.Kill();
						toRemove.Add(pickup);
						EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11,grid , new GridPos(x,y), null));
						if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
						{
							EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11,grid , new GridPos(x,y), null));
						}
						healedAmount += 5;
					}
				}
				while (toRemove.Count > 0)
				{
					grid.RemovePickup(x,y,toRemove[0]);
					toRemove.RemoveAt(0);
				}
			}
		}
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost + healedAmount, 52262, _event.boonName));
	}
	/// <summary>
	/// Removes up to 10 randomly chosen plants quietly and gives one mana each: 14 plants give 10
	/// mana, 3 plants give 3.
	/// </summary>
	public virtual void ProcessGameEvent(BoonClearanceEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		List<EnemyBase> toRemove = new List<EnemyBase>();
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		for (int x = 0; x < grid.xBlocks; x++)
		{
			for (int y = 0; y < grid.yBlocks; y++)
			{
				if (grid.IsEnemy(x,y))
				{
					EnemyBase enemy = grid.GetEnemy(x,y);
					// Uses is, so an exact PlantBase counts here, unlike the IsSubclassOf checks
					// elsewhere.
					if (enemy is PlantBase)
					{
						toRemove.Add(enemy);
					}
				}
			}
		}
		int counter = 10;
		int manaGained = 0;
		while (counter > 0 && toRemove.Count > 0)
		{
			counter--;
			manaGained++;
			int randomNum = UnityEngine.Random.Range(0,toRemove.Count);
			EventManager.AddEvent(new EnemyQuietRemoveEvent(toRemove[randomNum]));
			toRemove.RemoveAt(randomNum);
		}
		GameManager.player.AddMana(manaGained);
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52263, _event.boonName));
	}
	/// <summary>
	/// Spawns 3 plants (6 with the corrode handler), queues a curse cure only if the player is
	/// cursed, then adds CorrodedEffect to every enemy on the grid without checking whether it
	/// already has one.
	/// </summary>
	public virtual void ProcessGameEvent(BoonGreenbloodEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		SpawnPlants(3);

		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			SpawnPlants(3);
		}
		if (GameManager.player.Effects.CheckEffect(typeof(CursedEffect)))
		{
			EventManager.AddEvent(new PlayerCurseCureEvent(GameManager.player));
		}
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		for (int x = 0; x < grid.xBlocks; x++)
		{
			for (int y = 0; y < grid.yBlocks; y++)
			{
				if (grid.IsEnemy(x,y))
				{
					EnemyBase enemy = grid.GetEnemy(x,y);
					enemy.Effects.AddEffect(typeof(CorrodedEffect));
				}
			}
		}
		
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52264, _event.boonName));
	}
	/// <summary>
	/// Spawns 5 plants (10 with the corrode handler) and slows each non-plant enemy that is not
	/// already slowed.
	/// </summary>
	public virtual void ProcessGameEvent(BoonEntangleEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		SpawnPlants(5);

		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			SpawnPlants(5);
		}
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		for (int x = 0; x < grid.xBlocks; x++)
		{
			for (int y = 0; y < grid.yBlocks; y++)
			{
				if (grid.IsEnemy(x,y))
				{
					EnemyBase enemy = grid.GetEnemy(x,y);
					if (enemy.Effects.CheckEffect(typeof(SlowedEffect)) == false && enemy.GetType().IsSubclassOf(typeof(PlantBase)) == false )
					{
						enemy.Effects.AddEffect(typeof(SlowedEffect));
					}
				}
			}
		}
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52265, _event.boonName));
	}
	/// <summary>
	/// Spawns 2 plants (4 with the corrode handler), adds damage reduction and raises maximum
	/// health by 4 without changing current health.
	/// </summary>
	public virtual void ProcessGameEvent(BoonVineFormEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		SpawnPlants(2);

		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			SpawnPlants(2);
		}
		GameManager.player.Effects.AddEffect(typeof(DamageReductionEffect));
		GameManager.player.HealthMax += 4;
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52266, _event.boonName));
	}
	/// <summary>
	/// Spawns 3 plants (6 with the corrode handler), adds 20 to the player's conversion amount and
	/// refreshes the tab panels so the new amount shows.
	/// </summary>
	public virtual void ProcessGameEvent(BoonEarthPowerEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		SpawnPlants(3);

		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			SpawnPlants(3);
		}
		GameManager.player.AddConversionAmount(20);
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());
		// Uses the one-argument BoonCostPietyEffect, unlike the other boons, which also pass a
		// sprite number and the boon name.
		LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost));
	}
	
	public override void ShowConversionMessage(int _pietyCost)
	{
		// The cost is negated so the log shows a loss.
		LogPietyEffect(new ConversionPietyEffect(-_pietyCost, 52232));
	}
	/// <summary>
	/// Logs 5 piety, drops a glyph with value and conversion value 0 on the player's cell, then
	/// queues a move to that same cell.
	/// </summary>
	public virtual void ProcessGameEvent(OnWorshipEvent _event)
	{
		LogPietyEffect(new EarthmotherOnWorshipPiety(5));
		PetrifyGlyph petrifyGlyph = new PetrifyGlyph();
		petrifyGlyph.ConversionValue = 0;
		petrifyGlyph.Value = 0;
		EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid,new GridPos(GameManager.player.GridPosX,GameManager.player.GridPosY), petrifyGlyph));
		EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX,GameManager.player.GridPosY));
	}
}

public class EarthmotherKillPlantPiety: PietyEffectBase
{
	/// <summary>
	/// Passes -15 to the base; logged by the plant-death handler.
	/// </summary>
	public EarthmotherKillPlantPiety() : base(-15)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_Earthmother_01");
		Description = TextManager.getTextManager().GetText("GodAngry_Earthmother_01_codex");
		spriteNum = 52261;
		borderStyle = 1;
	}
}

public class EarthmotherLifeStealPiety: PietyEffectBase
{
	/// <summary>
	/// Passes -5 to the base; logged on every life-steal event.
	/// </summary>
	public EarthmotherLifeStealPiety() : base(-5)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_Earthmother_03");
		Description = TextManager.getTextManager().GetText("GodAngry_Earthmother_03_codex");
		spriteNum = 47110;
		borderStyle = 1;
	}
}

public class EarthmotherOnWorshipPiety: PietyEffectBase
{
	public EarthmotherOnWorshipPiety(int _pietyNum) : base(_pietyNum)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodOnWorship_Earthmother");
		Description = TextManager.getTextManager().GetText("GodOnWorship_Earthmother_codex");
		spriteNum = 52232;
		borderStyle = 1;
	}
}

public class EarthmotherPetrifyPiety: PietyEffectBase
{
	/// <summary>
	/// Passes 10 to the base; used for non-plant petrification.
	/// </summary>
	public EarthmotherPetrifyPiety() : base(10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Earthmother_01");
		Description = TextManager.getTextManager().GetText("GodHappy_Earthmother_01_codex");
		spriteNum = 52260;
		borderStyle = 1;
	}
}

public class EarthmotherPlantPiety: PietyEffectBase
{
	/// <summary>
	/// Passes 5 to the base; shares its sprite with the petrify piety effect.
	/// </summary>
	public EarthmotherPlantPiety() : base(5)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Earthmother_02");
		Description = TextManager.getTextManager().GetText("GodHappy_Earthmother_02_codex");
		spriteNum = 52260;
		borderStyle = 1;
	}
}
