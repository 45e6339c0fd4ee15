/*
 * Configures the five-boss Demon Library dungeon: its regions, enemy toughness, music, a child set
 * piece that holds the AvatarBoss, and its regular enemy roster. Build lays out a
 * pentagram-generated level and registers a DemonLibraryHandler. That handler records the five
 * demon bosses that PlaceEnemies queues at fixed cells before the usual enemy placement runs.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class DemonLibraryDungeon: DungeonBuilderBase
{
	/// <summary>
	/// The five demon boss types. PlaceEnemies reads indexes 0 to 4, so the list must hold at least
	/// five entries.
	/// </summary>
	protected List<Type> pentaFoes;

	public DemonLibraryDungeon()
	{
		this.regionPool.Add(typeof (GlobalRegion01));
		this.regionPool.Add(typeof (DesertRegion01));
		this.regionPool.Add(typeof (DesertRegion02));
		this.enemyLowerBound = 0.7f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 1.4f;
		this.enemyDamageToughness = 1.4f;
		this.childDungeons.Add(new DemonLibrarySetPiece());
		this.bossTypeList.Add(typeof (AvatarBoss));
		this.difficultyRating = Difficulty.Vicious;
		this.pentaFoes = new List<Type>();
		this.pentaFoes.Add(typeof (DemonBoss1));
		this.pentaFoes.Add(typeof (DemonBoss2));
		this.pentaFoes.Add(typeof (DemonBoss3));
		this.pentaFoes.Add(typeof (DemonBoss4));
		this.pentaFoes.Add(typeof (DemonBoss5));
		// The song lists are cleared first so that only these tracks play in this dungeon.
		this.introSongList.Clear();
		this.introSongList.Add("LibraryIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("LibraryLoop");
		this.normalSongList.Add("LibraryLoop2");
		return;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		// The roster is filled after base.Build, so these seven types replace whatever that call
		// left in the list. It is filled before BuildLevel generates the level.
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof (Djinn));
		this.enemyTypeList.Add(typeof (ThrallBandit));
		this.enemyTypeList.Add(typeof (Succubus));
		this.enemyTypeList.Add(typeof (Imp));
		this.enemyTypeList.Add(typeof (Cultist));
		this.enemyTypeList.Add(typeof (SteelGolem));
		this.enemyTypeList.Add(typeof (DoomArmour));
		base.BuildLevel(_gridManager, new PentagramGenerator(3f, 4f, true, true, 0, false), new EgyptDeepTileset(), _isRoot);
		// The handler is added once the level exists, and it picks up the demon bosses as their
		// spawn events run.
		EventManager.AddHandler(new DemonLibraryHandler());
		return;
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Each boss cell is flagged Occupied before its spawn is queued, so the cell already reads
		// as taken when base.PlaceEnemies runs.
		GridPos pos = new GridPos(10, 0);
		this.myGrid.SetGridFlags(pos, this.myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(this.pentaFoes[0], 10, this.myGrid, pos, null));
		pos = new GridPos(18, 7);
		this.myGrid.SetGridFlags(pos, this.myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(this.pentaFoes[1], 10, this.myGrid, pos, null));
		pos = new GridPos(2, 7);
		this.myGrid.SetGridFlags(pos, this.myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(this.pentaFoes[2], 10, this.myGrid, pos, null));
		pos = new GridPos(15, 18);
		this.myGrid.SetGridFlags(pos, this.myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(this.pentaFoes[3], 10, this.myGrid, pos, null));
		pos = new GridPos(5, 18);
		this.myGrid.SetGridFlags(pos, this.myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(this.pentaFoes[4], 10, this.myGrid, pos, null));
		// Ordinary enemies are placed only after all five boss cells are reserved.
		base.PlaceEnemies(_placeWeight, _upperBound);
		return;
	}
}
