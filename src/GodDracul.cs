/*
 * Defines a god whose constructor fills the inherited boon list with five priced boons and sets up
 * the worship entry. Each BoonInfo pairs an event type with a BoonEffectManager of display
 * effects, added either by type or as a preset instance with a number. GodHandler later shows that
 * manager in the god panel when the boon's description is set. InvokePunishment sets its message,
 * runs the base punishment, then takes away one life-steal effect and 20 maximum health.
 */
using UnityEngine;
using assets.scripts.effects;
using System.Collections.Generic;

public class GodDracul : GodBase {

	/// <summary>
	/// Created empty in the constructor; nothing in this class reads or adds to it.
	/// </summary>
	public List<EnemyBase> enemyLifeStolen;
   
	public GodDracul() : base(TextManager.getTextManager().GetText("GodName_Dracul"), TextManager.getTextManager().GetText("GodDesc_Dracul"), typeof(DraculHandler)) {
        enemyLifeStolen = new List<EnemyBase>();

        spriteNumber = 16398;
        portraitNum = 18439;
		glowColor = new Color(0.9569f, 0, 0, 1);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Dracul");
		
 		// One variable is reused, but each boon gets a fresh BoonInfo and effect manager, so
 		// entries share no state.
 		BoonInfo newBoon;
		newBoon = new BoonInfo();
		// A zero cost makes GodHandler hide the piety cost display for this boon.
		newBoon.cost = 0;
		newBoon.boonEventType = typeof(BoonBloodCurseEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffect(typeof(BloodCurseBoonEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodCurse_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodCurse_Description");
        newBoon.used = false;
        newBoon.repeatable = false;
        boons.Add(newBoon);
		
		// Repeatable with costIncrease 15, so GodHandler shows the cost as "10 (+15)".
		newBoon = new BoonInfo();
		newBoon.cost = 10;
		newBoon.boonEventType = typeof(BoonBloodTitheEvent);
		newBoon.displayEffects = new BoonEffectManager();
		// Each AddEffectInstance stores an instance built with its own number, here 5, 5 and 1,
		// where AddEffect stores the effect by type only.
		newBoon.displayEffects.AddEffectInstance(typeof(MaxHPLoseBoonEffect), new MaxHPLoseBoonEffect(newBoon.displayEffects, 5));
		newBoon.displayEffects.AddEffectInstance(typeof(GainSanguineBoonEffect), new GainSanguineBoonEffect(newBoon.displayEffects, 5));
		newBoon.displayEffects.AddEffectInstance(typeof(GainDamageBoonEffect), new GainDamageBoonEffect(newBoon.displayEffects, 1));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodTithe_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodTithe_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		newBoon.costIncrease = 15;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 20;
		newBoon.boonEventType = typeof(BoonBloodHungerEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(newBoon.displayEffects, 1));
		newBoon.displayEffects.AddEffect(typeof(LowerMaxResistBoonEffect));
		newBoon.displayEffects.AddEffectInstance(typeof(GainDamageBoonEffect), new GainDamageBoonEffect(newBoon.displayEffects, 1));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodHunger_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodHunger_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		newBoon.costIncrease = 25;
		boons.Add(newBoon);
		
		// Not repeatable, and costIncrease is left unset.
		newBoon = new BoonInfo();
		newBoon.cost = 40;
		newBoon.boonEventType = typeof(BoonBloodShieldEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffectInstance(typeof(PhysicalResistBoonEffect), new PhysicalResistBoonEffect(newBoon.displayEffects, 15));
		newBoon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(newBoon.displayEffects, 15));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodShield_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodShield_Description");
		newBoon.used = false;
		newBoon.repeatable = false;
		boons.Add(newBoon);
		
		newBoon = new BoonInfo();
		newBoon.cost = 20;
		newBoon.boonEventType = typeof(BoonBloodSwellEvent);
		newBoon.displayEffects = new BoonEffectManager();
		newBoon.displayEffects.AddEffectInstance(typeof(HealthRestoreBoonEffect), new HealthRestoreBoonEffect(newBoon.displayEffects, 100));
		newBoon.displayEffects.AddEffect(typeof(CursedEffect));
		newBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodSwell_Name");
		newBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodSwell_Description");
		newBoon.used = false;
		newBoon.repeatable = true;
		newBoon.costIncrease = 10;
		boons.Add(newBoon);
		
		// The worship entry has no event type and cost 0, so no piety cost is shown for it.
		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52231));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Dracul");
        worshipBoon.used = false;
    }

    public override void InvokePunishment() {
		// Set before the base call so the message is in place while the base punishment runs.
		punishMessage = TextManager.getTextManager().GetText("GodPunish_Dracul");
        base.InvokePunishment();
		// Removes a life-steal instance matching one built with 1, the same value as the Blood
		// Hunger display instance.
		GameManager.player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
		// Clamps current health to the new maximum: with max 50 and health 45 both become 30;
		// health 25 would stay 25.
		GameManager.player.HealthMax = GameManager.player.HealthMax - 20;
		if (GameManager.player.Health > GameManager.player.HealthMax) {
			GameManager.player.Health = GameManager.player.HealthMax;
		}
		// Queued last so the tab panels redraw after the stat changes.
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());
    }
}
