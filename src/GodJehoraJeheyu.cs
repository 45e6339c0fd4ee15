/*
 * Defines one god: its display texts, sprites, glow colour, five buyable boons, the worship boon
 * and its punishment. The constructor hands the base the localized name and description plus the
 * handler type, then fills the boon list. The list order matters because GodMenuPanel pairs its
 * boon buttons with Boons by index. InvokePunishment randomly chooses between a harsh stat penalty
 * and mercy, then lets the base class run.
 */
using UnityEngine;
using assets.scripts.effects;

/**
 *
 * 
 * Data Items: {"GodName_JehoraJeheyu", "GodDesc_JehoraJeheyu", "GodPunishCodex_JehoraJeheyu", "GodBoon_JehoraJeheyu_Petition_Name", "GodBoon_JehoraJeheyu_Petition_Description",
 * "GodBoon_JehoraJeheyu_LastChance_Name", "GodBoon_JehoraJeheyu_LastChance_Description", "GodBoon_JehoraJeheyu_BoostHealth_Name", "GodBoon_JehoraJeheyu_BoostHealth_Description",
 * "GodBoon_JehoraJeheyu_BoostMana_Name", "GodBoon_JehoraJeheyu_BoostMana_Description", "GodBoon_JehoraJeheyu_Chaos_Name", "GodBoon_JehoraJeheyu_Chaos_Description",
 * "God_Worship", "GodWorship_JehoraJeheyu", "GodPunish_JehoraJeheyu", "GodMercy_JehoraJeheyu"
 * }
 * 
 * 
 */ 


public class GodJehoraJeheyu:GodBase 
{
	public GodJehoraJeheyu():base(TextManager.getTextManager().GetText("GodName_JehoraJeheyu"), TextManager.getTextManager().GetText("GodDesc_JehoraJeheyu"), typeof(JehoraJeheyuHandler))
	{
		spriteNumber = 16400;
		portraitNum = 18440;
		
		glowColor = new Color(0f, 0.533f, 0.8f, 1f);
		
		
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_JehoraJeheyu");
		
		// First boon in the list. It is one-shot and costs 45 piety; its display effects hold only
		// the petition effect.
		BoonInfo boonP = new BoonInfo();
		boonP.cost = 45;
		boonP.boonEventType = typeof(BoonPetitionEvent);
		boonP.displayEffects = new BoonEffectManager();
		boonP.displayEffects.AddEffect(typeof(PetitionBoonEffect));
		boonP.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Petition_Name");
		boonP.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Petition_Description");
		boonP.used = false;
		boonP.repeatable = false;
		boons.Add(boonP);
		
		// At a cost of 1 this boon is within reach even at 1 piety. It is not repeatable, and its
		// display lists health and mana restore effects with the value 100.
		BoonInfo boonLC = new BoonInfo();
		boonLC.cost = 1;
		boonLC.boonEventType = typeof(BoonLastChanceEvent);
		boonLC.displayEffects = new BoonEffectManager();
		boonLC.displayEffects.AddEffectInstance(typeof(HealthRestoreBoonEffect), new HealthRestoreBoonEffect(boonLC.displayEffects, 100));
		boonLC.displayEffects.AddEffectInstance(typeof(ManaRestoreBoonEffect), new ManaRestoreBoonEffect(boonLC.displayEffects, 100));
		boonLC.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_LastChance_Name");
		boonLC.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_LastChance_Description");
		boonLC.used = false;
		boonLC.repeatable = false;
		boons.Add(boonLC);
		
		// Repeatable boons carry a costIncrease. GodMenuPanel adds it to the cost when it binds
		// the button, so 20 is followed by 45.
		BoonInfo boonBH = new BoonInfo();
		boonBH.cost = 20;
		boonBH.boonEventType = typeof(BoonHealthBoostEvent);
		boonBH.displayEffects = new BoonEffectManager();
		boonBH.displayEffects.AddEffect(typeof(LoseHealthPotionBoonEffect));
		boonBH.displayEffects.AddEffectInstance(typeof(MaxHPGainBoonEffect), new MaxHPGainBoonEffect(boonBH.displayEffects, 20));
		boonBH.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostHealth_Name");
		boonBH.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostHealth_Description");
		boonBH.used = false;
		boonBH.repeatable = true;
		boonBH.costIncrease = 25;
		boons.Add(boonBH);
		
		// Mirrors the health boost but applies to mana. GodMenuPanel enables it only while the
		// player holds a mana potion.
		BoonInfo boonMB = new BoonInfo();
		boonMB.cost = 20;
		boonMB.boonEventType = typeof(BoonManaBoostEvent);
		boonMB.displayEffects = new BoonEffectManager();
		boonMB.displayEffects.AddEffect(typeof(LoseManaPotionBoonEffect));
		boonMB.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(boonMB.displayEffects, 3));
		boonMB.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostMana_Name");
		boonMB.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostMana_Description");
		boonMB.used = false;
		boonMB.repeatable = true;
		boonMB.costIncrease = 25;
		boons.Add(boonMB);
		
		// The most expensive boon, at 80. Its display stacks four effects: chaos, convert points
		// (100), stone heart (20) and cleansing.
		BoonInfo boonCH = new BoonInfo();
		boonCH.cost = 80;
		boonCH.boonEventType = typeof(BoonChaosEvent);
		boonCH.displayEffects = new BoonEffectManager();
		boonCH.displayEffects.AddEffect(typeof(ChaosBoonEffect));
		boonCH.displayEffects.AddEffectInstance(typeof(AddConvertPointsBoonEffect), new AddConvertPointsBoonEffect(boonCH.displayEffects, 100));
		boonCH.displayEffects.AddEffectInstance(typeof(StoneHeartBoonEffect), new StoneHeartBoonEffect(boonCH.displayEffects, 20));
		boonCH.displayEffects.AddEffect(typeof(CleansingBoonEffect));
		boonCH.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Chaos_Name");
		boonCH.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Chaos_Description");
		boonCH.used = false;
		boonCH.repeatable = false;
		boons.Add(boonCH);
		
		
		// The worship boon has no boonEventType. In GodMenuPanel, worshipping runs through
		// WorshipGodEvent, and this entry only feeds the hover description and its effect
		// portrait.
		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffect(typeof(SwapGlyphBoonEffect));
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52234));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_JehoraJeheyu");
		worshipBoon.used = false;		
	}
	
	public override void InvokePunishment()
	{
		// Random.Range with integer bounds excludes the upper bound, so the result is 0 or 1,
		// giving a 50% chance of punishment.
		if (Random.Range(0, 2) == 0)
		{				
			// Each maximum loses a third, rounded down. For example, HealthMax 20 loses 6 and
			// becomes 14, and ManaMax 10 loses 3 and becomes 7. Current health drops to 1 and mana
			// to 0.
			GameManager.player.HealthMax -= Mathf.FloorToInt(GameManager.player.HealthMax / 3f);
			GameManager.player.Health = 1;
			GameManager.player.ManaMax -= Mathf.FloorToInt(GameManager.player.ManaMax / 3f);
			GameManager.player.Mana = 0;
			GameManager.player.BonusDamagePercentage -= 33;
			
			punishMessage = TextManager.getTextManager().GetText("GodPunish_JehoraJeheyu");
		}
		else
		{
		 	punishMessage = TextManager.getTextManager().GetText("GodMercy_JehoraJeheyu");	
		}
		
		// punishMessage is set in both branches before the base call, so it is already chosen when
		// the base implementation runs. The queued refresh then redraws tab panels with the
		// changed stats.
		base.InvokePunishment();
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());
	}
}
