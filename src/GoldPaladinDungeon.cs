/*
 * Builds on ThiefGatewayDungeon with GoldPaladinBoss as the only boss, 1.2 times enemy health and
 * damage toughness, and no child dungeons or regions. It places a single Earthmother altar and
 * uses a fixed glyph pool. FinalisePickups moves that altar next to the player before the base
 * method finalises all pickups.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class GoldPaladinDungeon : ThiefGatewayDungeon
{
    public GoldPaladinDungeon()
    {
	    this.trophyDrops = false;

	    this.bossTypeList.Clear();
	    this.bossTypeList.Add(typeof(GoldPaladinBoss));
	    this.enemyHealthToughness = 1.2f;
	    this.enemyDamageToughness = 1.2f;

	    this.childDungeons.Clear();
	    this.regionPool.Clear();
	    this.secretRegionPool.Clear();
	    
	    introSongList.Clear();
	    introSongList.Add("DragonIsleIntro_1");
	    normalSongList.Clear();
	    normalSongList.Add("DragonIsleLoop_1");
    }

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
	}

	protected override void PlaceAltars()
	{
		// Replaces the base altar placement, so this is the only altar.
		base.AddItemEvent(typeof(AltarSpawnEvent), new object[]
		{
			new GodEarthmother()
		});
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphPool = new List<Type>
		{
			typeof(FireballGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(WallBlastGlyph),
			typeof(SummonGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph)
		};
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			this.glyphPool.AddRange(building.GlyphTypes);
		}
		this.glyphPriority = 2;
	}

	protected override void FinalisePickups()
	{
		foreach (SpawnPickupEventBase spawnPickupEventBase in this.ItemList)
		{
			if (spawnPickupEventBase.GetType() == typeof(AltarSpawnEvent))
			{
				AltarSpawnEvent altarSpawnEvent = (AltarSpawnEvent)spawnPickupEventBase;
				if (altarSpawnEvent.god.GetType() == typeof(GodEarthmother))
				{
					// (Random.Range(0, 2) - 0.5f) * 4f is either -2 or 2, so the altar lands on
					// one of the four cells diagonally two steps from the player. For example, a
					// player at (6,6) gives (4,4), (4,8), (8,4) or (8,8).
					int altarX = Mathf.FloorToInt((Random.Range(0, 2) - 0.5f) * 4f) + GameManager.player.GridPosX;
					int altarY = Mathf.FloorToInt((Random.Range(0, 2) - 0.5f) * 4f) + GameManager.player.GridPosY;
					int retries = 0;
					// Allows up to 25 counted retries. A candidate outside the grid undoes its
					// count, so only in-bounds misses use up tries. If every counted try fails,
					// the last candidate is kept.
					while (!this.MyGrid.AllowsItems(altarX, altarY) && retries < 25)
					{
						if (retries < 25)
						{
							retries++;
						}
						altarX = Mathf.FloorToInt((Random.Range(0, 2) - 0.5f) * 4f) + GameManager.player.GridPosX;
						altarY = Mathf.FloorToInt((Random.Range(0, 2) - 0.5f) * 4f) + GameManager.player.GridPosY;
						if (!this.MyGrid.InBounds(altarX, altarY))
						{
							retries--;
						}
					}
					altarSpawnEvent.gridX = altarX;
					altarSpawnEvent.gridY = altarY;
				}
			}
		}
		// Runs after the move, so the base works with the new coordinates.
		base.FinalisePickups();
	}
}
