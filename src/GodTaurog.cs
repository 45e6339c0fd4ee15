/*
 * Defines the Taurog god. The constructor gives GodBase its localized name, description and the
 * TaurogHandler type, and sets sprite, portrait, glow, codex and the punishment percentage. It
 * then adds five boons and configures the worship boon. Four equipment boons each trade max MP for
 * attack and an item; a fifth, repeatable boon shows a death protection effect. InvokePunishment
 * sets the message and runs the base punishment, then cuts the player's bonus damage by
 * punishPercent. It next adds magic resistance to every enemy on every level and finally restores
 * punishPercent to 40.
 */
#define asdf

using System.Xml.Serialization;

public class GodTaurog : GodBase
{
	/// <summary>
	/// Percentage taken from the player's BonusDamagePercentage on each punishment. It is public
	/// and reset to 40 at the end of every InvokePunishment, so a different value set beforehand
	/// affects only the next punishment.
	/// </summary>
	public int punishPercent;
	#region Constructor and Overrides

	public GodTaurog() : 
		base	(	TextManager.getTextManager().GetText("GodName_Taurog"), 
					TextManager.getTextManager().GetText("GodDesc_Taurog"),
						typeof(TaurogHandler)	)
	{
		spriteNumber = 16396;
		portraitNum = 18438;
		glowColor = new UnityEngine.Color(0.9255f,0.49f,0.00784f, 1);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Taurog");
		
		punishPercent = 40;

		BoonInfo TempBoonInfo;
		// Blood Blade
		TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 20;
		TempBoonInfo.boonEventType = typeof(BoonTaurogBladeEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		// All four equipment boons show the same trade: -1 max MP and +5 attack bonus, plus a
		// GainItemBoonEffect that names its item by text key.
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect (TempBoonInfo.displayEffects, -1));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(TempBoonInfo.displayEffects, 5));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(TempBoonInfo.displayEffects, "InvItemName_TaurogBlade", 52316));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
		//Taurog Shield
		TempBoonInfo = new BoonInfo();
		// Shield, helmet and armour cost 25; the blade costs 20.
		TempBoonInfo.cost = 25;
		TempBoonInfo.boonEventType = typeof(BoonTaurogShieldEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect (TempBoonInfo.displayEffects, -1));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(TempBoonInfo.displayEffects, 5));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(TempBoonInfo.displayEffects, "InvItemName_TaurogShield", 52314));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
		// Taurog Helmet
		TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 25;
		TempBoonInfo.boonEventType = typeof(BoonTaurogHelmetEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect (TempBoonInfo.displayEffects, -1));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(TempBoonInfo.displayEffects, 5));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(TempBoonInfo.displayEffects, "InvItemName_TaurogHelmet", 52313));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
		// Taurog Armour
		TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 25;
		TempBoonInfo.boonEventType = typeof(BoonTaurogArmourEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect (TempBoonInfo.displayEffects, -1));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(TempBoonInfo.displayEffects, 5));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(TempBoonInfo.displayEffects, "InvItemName_TaurogArmour", 52315));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
		// Taurog Unstoppable
		TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 20;
		TempBoonInfo.boonEventType = typeof(BoonFuryEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(DeathProtectionEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Description");
		TempBoonInfo.used = false;
		// The only repeatable boon here, and the only one given a costIncrease, set to 10.
		TempBoonInfo.repeatable = true;
		TempBoonInfo.costIncrease = 10;
		boons.Add(TempBoonInfo);

		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		// Unlike Pactmaker, this worship boon's display includes a GodWorshipBoonEffect.
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52237));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Taurog");
		worshipBoon.used = false;
		worshipBoon.repeatable = false;
	}

	public override void InvokePunishment() 
	{
		punishMessage =  TextManager.getTextManager().GetText("GodPunish_Taurog");
		base.InvokePunishment();

		// Subtracted, not assigned: with a bonus of 0 and punishPercent 40, one punishment leaves
		// -40 and a second leaves -80.
		GameManager.player.BonusDamagePercentage -= punishPercent;

		// Covers every level in GridStack; cells where GetEnemy returns null are skipped.
		foreach(GridLevel level in GameManager.gridManager.GridStack)
		{
			for(int x = 0; x < level.xBlocks; x++)
			{
				for(int y = 0; y < level.yBlocks; y++)
				{
					EnemyBase nextEnemy = level.GetEnemy(x, y);
					if (nextEnemy != null)
					{
						// Unlike Mystera Annur, only a magic resistance effect is added here,
						// built with 10 and 100.
						nextEnemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(nextEnemy.Effects, 10f, 100));
					}
				}
			}
		}
		// Resetting after use means the next punishment starts from 40 again, whatever
		// punishPercent held during this one.
		punishPercent = 40;


	}

	#endregion
}
