/*
 * Defines one concrete god: display numbers and glow colour, five purchasable boons with costs and
 * effect previews, a worship boon, and its own punishment. Boons go into the inherited list in a
 * fixed order, and SetBoonUsed later finds each by its event type. InvokePunishment sets the
 * punish text before calling the base method, which shows it, then removes resistance effects from
 * the global player.
 */
using UnityEngine;

public class GodBinlor : GodBase
{
	public GodBinlor() : base(TextManager.getTextManager().GetText("GodName_Binlor"), 
	                          TextManager.getTextManager().GetText("GodDesc_Binlor"), 
	                          typeof(BinlorHandler))
	{
		spriteNumber = 16386;
		portraitNum = 18433;
		// Alpha is 1 here, unlike the base colour's 0.5.
		glowColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Binlor");
		
		BoonInfo boon;
		
		// Each boon pairs an event type with a preview effect list; the event type is what
		// SetBoonUsed matches, so each type must appear only once.
		boon = new BoonInfo();
		boon.cost = 35;
		boon.boonEventType = typeof(BoonStoneSoupEvent);
		boon.displayEffects = new BoonEffectManager();
		boon.displayEffects.AddEffect(typeof(WallBlastGlyphBoonEffect));
		boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSoup_Name");
		boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSoup_Description");
		boon.used = false;
		boons.Add(boon);
		
		boon = new BoonInfo();
		boon.cost = 15;
		boon.boonEventType = typeof(BoonStoneSkinEvent);
		boon.displayEffects = new BoonEffectManager();
		// These effects are added as instances because they take a numeric argument, here 3; the
		// plain AddEffect ones take none.
		boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 3));
		boon.displayEffects.AddEffect(typeof(StoneSkinBoonEffect));
		boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 3));
		boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSkin_Name");
		boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSkin_Description");
		boon.used = false;
		// Repeatable, so SetBoonUsed and SetAllBoonsUsed leave it available and only its cost
		// rises.
		boon.repeatable = true;
		boons.Add(boon);
		
		boon = new BoonInfo();
		boon.cost = 25;
		boon.boonEventType = typeof(BoonStoneFormEvent);
		boon.displayEffects = new BoonEffectManager();
		boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 10));
		boon.displayEffects.AddEffect(typeof(StoneformDamageBoonEffect));
		boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 5));
		boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneForm_Name");
		boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneForm_Description");
		boon.used = false;
		// Not repeatable: after one use it stays marked used until SetBoonAvailable clears it.
		boon.repeatable = false;
		boons.Add(boon);
		
		boon = new BoonInfo();
		boon.cost = 40;
		boon.boonEventType = typeof(BoonStoneFistEvent);
		boon.displayEffects = new BoonEffectManager();
		boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 20));
		boon.displayEffects.AddEffect(typeof(StoneFistBoonEffect));
		boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 5));
		boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneFist_Name");
		boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneFist_Description");
		boon.used = false;
		boon.repeatable = false;
		boons.Add(boon);

		boon = new BoonInfo();
		boon.cost = 10;
		boon.boonEventType = typeof(BoonStoneHeartEvent);
		boon.displayEffects = new BoonEffectManager();
		boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 15));
		boon.displayEffects.AddEffect(typeof(StoneHeartBoonEffect));
		boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 3));
		boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneHeart_Name");
		boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneHeart_Description");
		boon.used = false;
		boon.repeatable = true;
		boons.Add(boon);
		
		worshipBoon.cost = 0;
		// A null event type means SetBoonUsed can never match the worship boon, and it is not in
		// the boons list anyway.
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffect(typeof(KnockBackGlyphBoonEffect));
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52230));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Binlor");
		worshipBoon.used = false;
		worshipBoon.repeatable = false;
	}
	
	public override void InvokePunishment()
	{	
		// Set before the base call because the base method passes punishMessage to
		// AddSpokenMessage.
		punishMessage = TextManager.getTextManager().GetText("GodPunish_Binlor");
		
		base.InvokePunishment();
		
		// The new effect objects, built with 50 and the player's maximum resistance, are the
		// arguments RemoveEffectInstance takes for each resistance type.
		PhysicalResistEffect effectP = new PhysicalResistEffect(GameManager.player.Effects, 50.0f, GameManager.player.MaxResistance);
		
		GameManager.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), effectP);
		
		MagicResistEffect effectM = new MagicResistEffect(GameManager.player.Effects, 50.0f, GameManager.player.MaxResistance);

		GameManager.player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effectM);
	}
}
