/*
 * Configures a cave dungeon with a GoldRogueBoss, a five-type enemy roster and three extra named
 * enemies. PlaceEnemies queues GoldRogueBoss_01 to _03 at levels 8, 9 and 10 ahead of the normal
 * placement. The GoldRogueHandler registered in Build turns their deaths, and those of
 * GoldRogueArmour, into gold piles. Altars draw only from gods outside a removed set, and a
 * RogueScrollItem spawn is added before pickups are finalised.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using UnityEngine;

public class GoldRogueDungeon : DungeonBuilderBase
{
	public GoldRogueDungeon()
	{
		this.enemyLowerBound = 0.50f;
      	this.enemyUpperBound = 0.60f;

		this.enemyHealthToughness = 1.0f;
		this.enemyDamageToughness = 1.0f;

		this.bossTypeList.Add(typeof(GoldRogueBoss));

		//Music
		this.introSongList.Clear();
		this.introSongList.Add("DesertIntro2");

		this.normalSongList.Clear();
		this.normalSongList.Add("DesertLoop2");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		   base.Build(_gridManager, _isRoot);

		   InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		   //Setup own Enemies
		   enemyTypeList.Clear();

		   enemyTypeList.Add(typeof(GoldRogueArmour));

		   enemyTypeList.Add(typeof(MeatMan));
		   enemyTypeList.Add(typeof(ViperSerpent));

		   enemyTypeList.Add(typeof(Minotaur));
		   enemyTypeList.Add(typeof(Goblin));

		   base.BuildLevel(_gridManager, new CaveGenerator(), new DungeonDampTileset(), _isRoot);

		   EventManager.AddHandler(new GoldRogueHandler(myGrid));

		   EventManager.AddHandler(new ChallengeRewardHandler());
	}

	public override void SetGlyphs(){
		base.SetGlyphs();
		glyphPool.Remove(typeof(DeathProtectionGlyph));
	}

	protected override void PlaceAltars() {

			godTypeList.Remove(typeof(GodTaurog));
			godTypeList.Remove(typeof(GodEarthmother));
			godTypeList.Remove(typeof(GodMysteraAnnur));
			godTypeList.Remove(typeof(GodTikkiTooki));
			godTypeList.Remove(typeof(GodBinlor));
			godTypeList.Remove(typeof(GodGlowingGuardian));
			godTypeList.Remove(typeof(GodJehoraJeheyu));


        	// At most two altars are queued: one god left gives one altar, and none gives no altar
        	// event at all.
        	if(godTypeList.Count >= 1){
            	int _nr = 2;

            	this.AddMultipleItemEvents(Mathf.Min(_nr, godTypeList.Count), typeof (AltarSpawnEvent), new object[]{
						new Chooser(godTypeList.ToArray(), false)
				});
          }
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound) {

		EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_01), 8, this.myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_02), 9, this.myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_03), 10, this.myGrid, new GridPos(), null));

		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	protected override void FinalisePickups() {

		// GridPos(-1, -1) names no cell. The gold and chest spawn handlers read a gridX of -1 as a
		// request for a random clear cell.
		this.AddItemEvent(typeof(ItemSpawnEvent), new object[]{
						this.MakeTypeChooser(typeof(RogueScrollItem))
		}, new GridPos(-1, -1));

		base.FinalisePickups();
	}

}
