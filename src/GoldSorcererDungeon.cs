/*
 * Configures a 20x20 symmetric dungeon with a GoldSorcererBoss, a five-type enemy roster, and
 * health and damage toughness of 1.4. SetGlyphs replaces the base pool with nine glyphs plus those
 * of every kingdom building. PlaceAltars removes six gods and queues two altars, plus one for each
 * Church_Conjunction preparation, never more than the number of gods left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GoldSorcererDungeon : DungeonBuilderBase
{
	public GoldSorcererDungeon()
	{
		this.enemyLowerBound = 0.50f;
      	this.enemyUpperBound = 0.60f;
		this.enemyHealthToughness = 1.4f;
		this.enemyDamageToughness = 1.4f;

		this.bossTypeList.Add(typeof(GoldSorcererBoss));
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

		   enemyTypeList.Clear();

		   enemyTypeList.Add(typeof(Djinn));
		   enemyTypeList.Add(typeof(Golem));
		   enemyTypeList.Add(typeof(SorcererBlade));
		   enemyTypeList.Add(typeof(SilverSorcererGooBlob));
		   enemyTypeList.Add(typeof(Imp));

		   base.BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 3, false, false), new EgyptDeepTileset(), _isRoot); //20x20 grid

		   EventManager.AddHandler(new ChallengeRewardHandler());
	}

	public override void SetGlyphs(){

		base.SetGlyphs();

		//Make a list of all the type of glyphs that can be placed in pool
		glyphPool =  new List<Type>(new Type[]{
						typeof(FireballGlyph),
						typeof(KnockBackGlyph),
						typeof(WallBlastGlyph),
						typeof(MightGlyph),
						typeof(FirstStrikeGlyph),
						typeof(PetrifyGlyph),
						typeof(SummonGlyph),
						typeof(RevealGlyph),
						typeof(SwapGlyph)
		});

		//Add the glyphs of the kingdom's buildings to the pool

		foreach(BuildingBase _kingdomData in KingdomManager.kingdom.Buildings){
				glyphPool.AddRange(_kingdomData.GlyphTypes);
		}

		glyphPriority = 2;

	}

	protected override void PlaceAltars() {

			godTypeList.Remove(typeof(GodEarthmother));
			godTypeList.Remove(typeof(GodDracul));
			godTypeList.Remove(typeof(GodTikkiTooki));
			godTypeList.Remove(typeof(GodMysteraAnnur));
			godTypeList.Remove(typeof(GodPactmaker));
			godTypeList.Remove(typeof(GodTaurog));

        	if(godTypeList.Count >= 1){
            	int _nr = 2;
            	
				// Each slot must match Church_Conjunction exactly. With one such slot and four
				// gods left, _nr is 3 and three altars are queued; with only two gods left, two
				// are queued.
				foreach(BuildingSlot _shopPrepareData in InfoCarrier.GetInfoCarrier().Preparations){
					if(_shopPrepareData.GetType() == typeof(Church_Conjunction)){
						_nr++;
					}
				}

            	this.AddMultipleItemEvents(Mathf.Min(_nr, godTypeList.Count), typeof (AltarSpawnEvent), new object[]{
						new Chooser(godTypeList.ToArray(), false)
				});
          }
	}
}
