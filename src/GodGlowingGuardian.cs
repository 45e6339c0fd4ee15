/*
 * Defines a god whose constructor builds five boons and a worship entry, each pairing an event
 * type with display effects for the god panel. Costs vary from 2 to 100, and three of the boons
 * show a prayer-bead effect. InvokePunishment sets its message, runs the base punishment, then
 * queues removal of every inventory item that lacks the Quest flag. Each removal is its own event,
 * followed by one panel refresh.
 */
using UnityEngine;
using assets.scripts.effects;
using System.Collections.Generic;

public class GodGlowingGuardian : GodBase {

	/// <summary>
	/// Created empty in the constructor; no code in this class fills or reads it.
	/// </summary>
	public List<EnemyBase> enemyPoisoned;
	
    public GodGlowingGuardian() : base(TextManager.getTextManager().GetText("GodName_GlowingGuardian"), TextManager.getTextManager().GetText("GodDesc_GlowingGuardian"), typeof(GlowingGuardianHandler)) {
		enemyPoisoned = new List<EnemyBase>();
		
        spriteNumber = 16384;
		portraitNum = 18432;
		glowColor = new Color(1, 1, 1, 1);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_GlowingGuardian");
		
 		BoonInfo newBoon;
		newBoon = new BoonInfo();
		// Costs 15 and is not repeatable, so it can be taken at most once.
		newBoon.cost = 15;
		newBoon.boonEventType = typeof(BoonHumilityEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffect(typeof(HumilityBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Humility_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Humility_Description");
        newBoon.used = false;
        newBoon.repeatable = false;
        boons.Add(newBoon);
		
 		newBoon = new BoonInfo();
		// Starts at 2 and grows by 2 per use, shown as "2 (+2)" in the god panel.
		newBoon.cost = 2;
		newBoon.boonEventType = typeof(BoonAbsolutionEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffect(typeof(AbsolutionBoonEffect));
		newBoon.displayEffects.AddEffectInstance(typeof(MaxHPGainBoonEffect), new MaxHPGainBoonEffect(newBoon.displayEffects, 4));
		newBoon.displayEffects.AddEffect(typeof(PrayerBeadBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Absolution_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Absolution_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		newBoon.costIncrease = 2;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 10;
		newBoon.boonEventType = typeof(BoonCleansingEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffect(typeof(CleansingBoonEffect));
		newBoon.displayEffects.AddEffect(typeof(BlessStrikeEffect));
		newBoon.displayEffects.AddEffect(typeof(PrayerBeadBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Cleansing_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Cleansing_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		// An explicit zero increase makes GodHandler show only "10", with no "(+n)" suffix.
		newBoon.costIncrease = 0;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 10;
		newBoon.boonEventType = typeof(BoonProtectionEvent);
		newBoon.displayEffects = new BoonEffectManager();
		// Health and mana restore instances both carry the value 35.
		newBoon.displayEffects.AddEffectInstance(typeof(HealthRestoreBoonEffect), new HealthRestoreBoonEffect(newBoon.displayEffects, 35));
		newBoon.displayEffects.AddEffectInstance(typeof(ManaRestoreBoonEffect), new ManaRestoreBoonEffect(newBoon.displayEffects, 35));
		newBoon.displayEffects.AddEffect(typeof(PrayerBeadBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Protection_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Protection_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		newBoon.costIncrease = 5;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		// At cost 100 this is the dearest boon here; repeatable is not set in this block.
		newBoon.cost = 100;
		newBoon.boonEventType = typeof(BoonEnlightenEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffect(typeof(EnlightenBoonEffect));
		newBoon.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(newBoon.displayEffects, 5));
		// Here CurseRemoveBoonEffect is a preset instance with 99, while Greenblood in
		// GodEarthmother adds it by type.
		newBoon.displayEffects.AddEffectInstance(typeof(CurseRemoveBoonEffect), new CurseRemoveBoonEffect(newBoon.displayEffects, 99));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Enlighten_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Enlighten_Description");
		newBoon.used = false;
		boons.Add(newBoon);
		
		// The worship entry has cost 0 and a null event type, so no piety cost is displayed for
		// it.
		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52233));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_GlowingGuardian");
        worshipBoon.used = false;
    }

    public override void InvokePunishment() {
        // Set before base.InvokePunishment so the message is ready when the base runs.
        punishMessage = TextManager.getTextManager().GetText("GodPunish_GlowingGuardian");
        base.InvokePunishment();
        // Items are gathered into a separate list first, so the walk over GetAllItems finishes
        // before any removal is queued.
        List<InventoryItem> removeList = new List<InventoryItem>();
        foreach (InventoryItem invItem in GameManager.player.Inventory.GetAllItems()) {
            // A bitwise flag test: an item is kept if its Quest bit is set, even when other flags
            // are combined with it; any item with no Quest bit is removed.
            if ((invItem.ItemType & InventoryItemType.Quest) == InventoryItemType.None) {
                removeList.Add(invItem);
            }
        }
        foreach (InventoryItem invItem in removeList) {
            // One InventoryRemoveItemEvent per item; an empty list queues none, but the refresh
            // below is still queued.
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, invItem));
        }
        EventManager.AddEvent(new UIRefreshTabPanelsEvent());
    }
}
