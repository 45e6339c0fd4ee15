/*
 * Defines a god whose constructor builds five boons, each with a starting cost of 5, plus a
 * worship entry. Every boon holds an event type and a display-effect manager that GodHandler shows
 * in the god panel. The worship entry's display also includes a glyph effect beside the worship
 * effect. InvokePunishment sets its message, runs the base punishment, then queues five corrosion
 * events against the player and a panel refresh.
 */
using UnityEngine;

public class GodEarthmother : GodBase {
	
    public GodEarthmother() : base(TextManager.getTextManager().GetText("GodName_Earthmother"), TextManager.getTextManager().GetText("GodDesc_Earthmother"), typeof(EarthmotherHandler)) {
        spriteNumber = 16388;
		portraitNum = 18434;
		glowColor = new Color(  0f,    0.8f, 0.0274f, 1);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Earthmother");
		
 		BoonInfo newBoon;
		newBoon = new BoonInfo();
		// Repeatable but with no costIncrease set here.
		newBoon.cost = 5;
		newBoon.boonEventType = typeof(BoonPlantationEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffect(typeof(PlantationGrowBoonEffect));
		newBoon.displayEffects.AddEffect(typeof(PlantationGainBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Plantation_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Plantation_Description");
        newBoon.used = false;
        newBoon.repeatable = true;
        boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 5;
		newBoon.boonEventType = typeof(BoonClearanceEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffect(typeof(ClearanceBoonEffect));
		newBoon.displayEffects.AddEffect(typeof(ClearanceManaBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Clearance_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Clearance_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		// With costIncrease 5, GodHandler shows the cost as "5 (+5)".
		newBoon.costIncrease = 5;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 5;
		newBoon.boonEventType = typeof(BoonGreenbloodEvent);
		newBoon.displayEffects = new BoonEffectManager();
		// The plant effect instances take different numbers per boon: 3 here, 5 for Entangle and 2
		// for Vine Form.
		newBoon.displayEffects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(newBoon.displayEffects, 3));
		newBoon.displayEffects.AddEffect(typeof(CorrosionBoonEffect));
		newBoon.displayEffects.AddEffect(typeof(CurseRemoveBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Greenblood_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Greenblood_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		newBoon.costIncrease = 3;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 5;
		newBoon.boonEventType = typeof(BoonEntangleEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(newBoon.displayEffects, 5));
		newBoon.displayEffects.AddEffect(typeof(EntangleBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Entangle_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Entangle_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 5;
		newBoon.boonEventType = typeof(BoonVineFormEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(newBoon.displayEffects, 2));
		newBoon.displayEffects.AddEffect(typeof(DamageReductionEffect));
		// Shares the MaxHPGainBoonEffect preset value 4 with the Absolution boon of
		// GodGlowingGuardian.
		newBoon.displayEffects.AddEffectInstance(typeof(MaxHPGainBoonEffect), new MaxHPGainBoonEffect(newBoon.displayEffects, 4));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_VineForm_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_VineForm_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		newBoon.costIncrease = 3;
		boons.Add(newBoon);
		
		// The worship entry has no event type and cost 0, so GodHandler hides its cost display.
		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52232));
		// Added by type next to the worship instance; both show when this entry's description is
		// selected.
		worshipBoon.displayEffects.AddEffect(typeof(PetrifyGlyphBoonEffect));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Earthmother");
        worshipBoon.used = false;
    }
	
    public override void InvokePunishment() {
		// Set before base.InvokePunishment so the base sees this god's message.
		punishMessage = TextManager.getTextManager().GetText("GodPunish_Earthmother");
        base.InvokePunishment();
		// Five separate PlayerCorrosionEvents are queued, each with a null second argument, rather
		// than one event with a count.
		for (int i = 0; i < 5; i++) {
			EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
		}
		// Queued after the corrosion events so the refresh follows them in the queue.
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());
    }
	
}
