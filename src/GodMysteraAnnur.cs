/*
 * Defines the Mystera Annur god. The constructor gives GodBase its localized name, its description
 * and the MysteraAnnurHandler type. It then sets the sprite, portrait, glow colour and punishment
 * codex, fills the inherited boons list with five boons, and configures the separate worship boon.
 * Each boon pairs a cost and a boon event type with a BoonEffectManager of display effects and
 * localized text. InvokePunishment sets this god's message and runs the base punishment. It then
 * walks every grid level and gives each enemy it finds extra physical and magic resistance
 * effects.
 */
#define asdf

using System.Xml.Serialization;

public class GodMysteraAnnur : GodBase
{
	#region Constructor and Overrides

	public GodMysteraAnnur() : 
		base	(	TextManager.getTextManager().GetText("GodName_MysteraAnnur"), 
					TextManager.getTextManager().GetText("GodDesc_MysteraAnnur"),
						typeof(MysteraAnnurHandler)	)
	{
		spriteNumber = 16392;
		portraitNum = 18436;
		// Unity colour channels run from 0 to 1; alpha 1 makes the glow fully opaque.
		glowColor = new UnityEngine.Color(0.5922f,0.00784f,0.9255f, 1);
		punishCodex =  TextManager.getTextManager().GetText("GodPunishCodex_MysteraAnnur");
		BoonInfo TempBoonInfo;
		// +1 maximum magic points
		TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 5;
		TempBoonInfo.boonEventType = typeof(BoonMagicEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		// Effects that take a value are constructed with the owning manager and passed to
		// AddEffectInstance; here the max MP display effect carries +1.
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect (TempBoonInfo.displayEffects, 1));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Magic_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Magic_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = true;
		// This is the only boon here that is both repeatable and has a non-zero costIncrease.
		TempBoonInfo.costIncrease = 20;
		boons.Add(TempBoonInfo);
        // Magic Refreshment
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 50;
		TempBoonInfo.boonEventType = typeof(BoonRefreshmentEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		// Effects without a value are added by type alone through AddEffect.
		TempBoonInfo.displayEffects.AddEffect(typeof(RefreshmentEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Refreshment_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Refreshment_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
        // Flames
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 20;
		TempBoonInfo.boonEventType = typeof(BoonFlamesEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(FlamesBoonEffect));
		// Besides the flames effect, this boon's display also lists a negative attack bonus of
		// -50.
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(TempBoonInfo.displayEffects, -50));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Flames_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Flames_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
        // -10 MR
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 30;
		TempBoonInfo.boonEventType = typeof(BoonWeakeningEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		// The same -10 goes to both the player magic resist effect and the monster MR effect, so
		// one boon shows a change on each side.
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(TempBoonInfo.displayEffects, -10));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(MonsterMRBoonEffect), new MonsterMRBoonEffect(TempBoonInfo.displayEffects, -10));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Weakening_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Weakening_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = true;
		// Repeatable, but costIncrease is explicitly 0, unlike the 20 of the first repeatable
		// boon.
		TempBoonInfo.costIncrease = 0;
		boons.Add(TempBoonInfo);
        // Passive mana
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 60;
		TempBoonInfo.boonEventType = typeof(BoonManaLeakEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(MysticBalanceEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_ManaLeak_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_ManaLeak_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);

		// The worship boon is configured in place rather than added to boons, and it has no boon
		// event type, only display effects and text.
		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52235));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_MysteraAnnur");
		worshipBoon.used = false;
		worshipBoon.repeatable = false;
	}

	public override void InvokePunishment() 
	{
		// Set before the base call so the message is already in place when base.InvokePunishment
		// runs.
		punishMessage =  TextManager.getTextManager().GetText("GodPunish_MysteraAnnur");
		base.InvokePunishment();

		// Scans every level in GridStack, not only the current grid, checking each cell from (0,0)
		// to (xBlocks-1, yBlocks-1); cells where GetEnemy returns null are skipped.
		foreach(GridLevel level in GameManager.gridManager.GridStack)
		{
			for(int x = 0; x < level.xBlocks; x++)
			{
				for(int y = 0; y < level.yBlocks; y++)
				{
					EnemyBase nextEnemy = level.GetEnemy(x, y);
					if (nextEnemy != null)
					{
						// Each enemy receives both effects, built with 15 and 100. Every further
						// call to InvokePunishment adds them again through AddEffectInstance.
						nextEnemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(nextEnemy.Effects, 15f, 100));
						nextEnemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(nextEnemy.Effects, 15f, 100));
					}
				}
			}
		}
	}

	#endregion
}
