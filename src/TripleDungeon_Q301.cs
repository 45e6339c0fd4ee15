/*
 * Warrior gateway variant with one fixed boss, no regions and 1.3 toughness. It adds one extra
 * glyph and places altars only for gods outside an excluded set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleDungeon_Q301 : WarriorGatewayDungeon
{
	public TripleDungeon_Q301()
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q301));
		this.regionPool.Clear();
		this.secretRegionPool.Clear();
		this.enemyHealthToughness = 1.3f;
		this.enemyDamageToughness = 1.3f;
		// Both gender-forcing flags on the shared InfoCarrier are cleared at construction.
		InfoCarrier.GetInfoCarrier().ForceFemale = false;
		InfoCarrier.GetInfoCarrier().ForceMale = false;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q301());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphNumber++;
	}

	protected override void PlaceAltars()
	{
		this.godTypeList.Remove(typeof(GodEarthmother));
		this.godTypeList.Remove(typeof(GodMysteraAnnur));
		this.godTypeList.Remove(typeof(GodJehoraJeheyu));
		this.godTypeList.Remove(typeof(GodGlowingGuardian));
		this.godTypeList.Remove(typeof(GodPactmaker));
		this.godTypeList.Remove(typeof(GodTikkiTooki));
		this.godTypeList.Remove(typeof(GodBinlor));
		this.godTypeList.Remove(typeof(GodTaurog));
		// The altar count starts at 2, gains one per Church_Conjunction preparation and is capped
		// by the number of remaining gods. With one such preparation and 5 gods left, that gives
		// min(3, 5) = 3; with 2 gods left, it gives 2. No altars are added if none remain.
		if (this.godTypeList.Count >= 1)
		{
			int num = 2;
			foreach (BuildingSlot buildingSlot in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (buildingSlot.GetType() == typeof(Church_Conjunction))
				{
					num++;
				}
			}
			base.AddMultipleItemEvents(Mathf.Min(num, this.godTypeList.Count), typeof(AltarSpawnEvent), new object[]
			{
				new Chooser(this.godTypeList.ToArray(), false)
			});
		}
	}
}
