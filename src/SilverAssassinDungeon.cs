/*
 * A cult dungeon variant whose only boss is SilverAssassinBoss1 and whose region pools are
 * emptied. Build runs the base build, marks the run as not a value dungeon, queues an
 * AssassinContractItem_02 for the player and registers ChallengeRewardHandler and
 * SilverAssassinHandler. SetGlyphs drops the petrify glyph, and PlaceAltars narrows the god pool
 * before spawning altars.
 */
using System;
using UnityEngine;

public class SilverAssassinDungeon : CultDungeon
{
	public SilverAssassinDungeon() : base()
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(SilverAssassinBoss1));
		this.regionPool.Clear();
		this.secretRegionPool.Clear();
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		InventoryItem item = new AssassinContractItem_02();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		EventManager.AddHandler(new ChallengeRewardHandler());
		EventManager.AddHandler(new SilverAssassinHandler());
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphPool.Remove(typeof(PetrifyGlyph));
	}

	protected override void PlaceAltars()
	{
		this.godTypeList.Remove(typeof(GodEarthmother));
		this.godTypeList.Remove(typeof(GodMysteraAnnur));
		this.godTypeList.Remove(typeof(GodJehoraJeheyu));
		this.godTypeList.Remove(typeof(GodGlowingGuardian));
		this.godTypeList.Remove(typeof(GodBinlor));
		this.godTypeList.Remove(typeof(GodTaurog));
		// Six gods are removed from the pool, and altars are placed only if at least one god
		// remains.
		if (this.godTypeList.Count >= 1)
		{
			// Two altars by default, plus one for each Church_Conjunction among the preparations,
			// capped at the number of remaining gods; for example, one conjunction with 2 gods
			// left gives min(3, 2) = 2.
			int b = 2;
			foreach (BuildingSlot buildingSlot in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (buildingSlot.GetType() == typeof(Church_Conjunction))
				{
					b++;
				}
			}
			this.AddMultipleItemEvents(Mathf.Min(b, this.godTypeList.Count), typeof(AltarSpawnEvent), new object[]
			{
				new Chooser(this.godTypeList.ToArray(), false)
			});
		}
	}
}
