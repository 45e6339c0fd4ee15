/*
 * Turns the DragonIsleDungeon level into a challenge level. The constructor clears child dungeons
 * and region pools and sets the boss and songs. Build replaces the DragonIsleHandler with a
 * challenge reward handler. PlaceEnemies fixes the boss and five enemy types before base
 * placement, and PlaceAltars queues a single Taurog altar. FinalisePickups then moves that altar
 * next to the player before the base method runs.
 */
using System;

public class SilverPaladinDungeon : DragonIsleDungeon
{
	public SilverPaladinDungeon()
	{
		enemyHealthToughness = 1.3f;
		enemyDamageToughness = 1.3f;
		
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverPaladinBoss));
		
		childDungeons.Clear();
		
		regionPool.Clear();
        secretRegionPool.Clear ();	
		
		introSongList.Clear();
		introSongList.Add("StarterIntro");
		
		normalSongList.Clear();
		normalSongList.Add("StarterLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		// The handler is looked up by type and removed; the challenge reward handler takes its
		// place.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(DragonIsleHandler)));
		EventManager.AddHandler(new ChallengeRewardHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverPaladinBoss));

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(SteelGolem));
		
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	protected override void PlaceAltars() 
	{
		AddItemEvent(typeof(
		AltarSpawnEvent),  
			new GodTaurog() 
		);
	}

	protected override void FinalisePickups()
	{
		foreach (SpawnPickupEventBase item in ItemList)
		{
			if (item.GetType() == typeof(AltarSpawnEvent))
			{
				AltarSpawnEvent altar = (AltarSpawnEvent)item;

				if (altar.god.GetType() == typeof(GodTaurog))
				{
					// Range(0, 2) gives 0 or 1, and (n - 0.5) * 4 maps that to -2 or +2. The altar
					// therefore lands on a diagonal cell two steps away. A player at (10, 10) gets
					// one of (8, 8), (8, 12), (12, 8) or (12, 12).
					int nx = UnityEngine.Random.Range(0, 2);
					nx = (int)((nx - 0.5f) * 4) + GameManager.player.GridPosX;
					int ny = UnityEngine.Random.Range(0, 2);
					ny = (int)((ny - 0.5f) * 4) + GameManager.player.GridPosY;

					// Counts counted retries; the loop stops once 25 are used up.
					int safeCheck = 0;

					// Rolls again while the cell does not allow items. A roll outside the grid
					// decrements the counter, so it does not count. After 25 counted tries the
					// last roll is kept even if it does not allow items.
					while (!MyGrid.AllowsItems(nx, ny) && safeCheck < 25)
					{
						if (safeCheck < 25)
						{
							safeCheck++;
						}
						nx = UnityEngine.Random.Range(0, 2);
						nx = (int)((nx - 0.5f) * 4) + GameManager.player.GridPosX;
						ny = UnityEngine.Random.Range(0, 2);
						ny = (int)((ny - 0.5f) * 4) + GameManager.player.GridPosY;

						if (!MyGrid.InBounds(nx, ny))
						{
							safeCheck--;
						}
					}

					// The altar's stored position is overwritten before base.FinalisePickups is
					// called.
					altar.gridX = nx;
					altar.gridY = ny;
				}
			}
		}

		base.FinalisePickups();
	}
}
