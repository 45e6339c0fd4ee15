/*
 * Configures the bridge troll dungeon: a river level from StandardRiverGenerator and
 * DarkForestTileset, with a fixed enemy roster plus one random extra enemy and one random extra
 * boss. PlaceEnemies adds the troll itself on a bridge cell of the enemy path and a signpost
 * beside it before the base placement runs. Build registers BridgeTrollHandler to drive the
 * troll's dialogue.
 */
using System;
using UnityEngine;
public class BridgeTrollDungeon : DungeonBuilderBase
{
	public BridgeTrollDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		enemyLowerBound = 0.65f;
		enemyUpperBound = 0.5f;
		enemyHealthToughness = 1.050f;
		enemyDamageToughness = 1.050f;
		bossTypeList.Add(typeof(WaterSpiritBoss));
		addRandom = true;
		difficultyRating = Difficulty.Hard;
		introSongList.Clear();
		introSongList.Add("HavendaleIntro");
		normalSongList.Clear();
		normalSongList.Add("HavendaleLoop");
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		// This runs after base.Build, so this roster replaces any list that call set. The random
		// pick from InfoCarrier is added after trimming, so this method never trims it.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(Rusalka));
		enemyTypeList.Add(typeof(Tokoloshe));
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Bandit));
		TrimEnemiesSelectively();
		int enemyIndex = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyIndex]);
		int bossIndex = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossIndex]);
		base.BuildLevel(_gridManager, new StandardRiverGenerator(20, 20, 3, 3, 4), new DarkForestTileset(), _isRoot);
		EventManager.AddHandler(new BridgeTrollHandler());
	}
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		int bridgeX = -1;
		int bridgeY = -1;
		// Keeps the last match in scan order: the largest x, then the largest y.
		for (int x = 0; x < myGrid.xBlocks; ++x)
		{
			for (int y = 0; y < myGrid.yBlocks; ++y)
			{
				if ((int)(myGrid.GetGridFlags(new GridPos(x, y)) & GridFlags.EnemyPath) > 0 && (int)(myGrid.GetGridFlags(new GridPos(x, y)) & GridFlags.Bridge) > 0)
				{
					bridgeX = x;
					bridgeY = y;
				}
			}
		}
		if (bridgeX > -1)
		{
			GridPos bridgePos = new GridPos(bridgeX, bridgeY);
			myGrid.SetGridFlags(bridgePos, myGrid.GetGridFlags(bridgePos) | GridFlags.Occupied);
			EventManager.AddEvent(new EnemySpawnEvent(typeof(BridgeTroll), 5, myGrid, bridgePos, null));
			GridPos signPos = new GridPos(bridgeX, bridgeY);
			// The sign goes on a clear neighbour facing the player, and later checks override
			// earlier ones, so vertical wins. Example: with the bridge at (5,5) and the player at
			// (2,8), (4,5) is picked first, then (5,6). If no check applies, the sign shares the
			// bridge cell.
			if (playerPos.x < bridgeX && myGrid.IsClear(bridgeX - 1, bridgeY))
			{
				signPos = new GridPos(bridgeX - 1, bridgeY);
			}
			if (playerPos.x > bridgeX && myGrid.IsClear(bridgeX + 1, bridgeY))
			{
				signPos = new GridPos(bridgeX + 1, bridgeY);
			}
			if (playerPos.y > bridgeY && myGrid.IsClear(bridgeX, bridgeY + 1))
			{
				signPos = new GridPos(bridgeX, bridgeY + 1);
			}
			if (playerPos.y < bridgeY && myGrid.IsClear(bridgeX, bridgeY - 1))
			{
				signPos = new GridPos(bridgeX, bridgeY - 1);
			}
			EventManager.AddEvent(new SignpostSpawnEvent(myGrid, signPos, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_Sign")));
			myGrid.SetGridFlags(signPos, myGrid.GetGridFlags(signPos) | GridFlags.Occupied);
		}
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
