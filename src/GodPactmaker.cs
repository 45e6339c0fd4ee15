/*
 * Defines the Pactmaker god. The constructor gives GodBase its localized name, description and the
 * PactmakerHandler type, and sets the sprite, portrait, glow and punishment codex. It then adds
 * six free, non-repeatable boons and sets up the worship boon. Five boons each show a single pact
 * effect; Consensus shows LosePietyMaxBoonEffect together with a PietyBoonEffect of 50. No
 * InvokePunishment override is declared here, so punishment is whatever GodBase provides.
 */
#define asdf

using System.Xml.Serialization;

public class GodPactmaker : GodBase
{
	#region Constructor and Overrides

	public GodPactmaker() : 
		base	(	TextManager.getTextManager().GetText("GodName_Pactmaker"), 
					TextManager.getTextManager().GetText("GodDesc_Pactmaker"),
						typeof(PactmakerHandler)	)
	{
		spriteNumber = 16394;
		portraitNum = 18437;

		// All colour channels are 0 with alpha 1, so the glow is opaque black.
		glowColor = new UnityEngine.Color(0,0,0, 1);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_PactMaker");
		
		BoonInfo TempBoonInfo;
		TempBoonInfo = new BoonInfo();
		// Every boon in this god's list costs 0 and none is repeatable, so costIncrease is never
		// set in this constructor.
		TempBoonInfo.cost = 0;
		TempBoonInfo.boonEventType = typeof(BoonScholarPactEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(ScholarPactEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_ScholarPact_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_ScholarPact_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
        // The pact boons share one pattern: a new BoonInfo, its own event type, a single display
        // effect added by type, and localized name and description keys.
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 0;
		TempBoonInfo.boonEventType = typeof(BoonWarriorPactEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(WarriorPactEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_WarriorPact_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_WarriorPact_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 0;
		TempBoonInfo.boonEventType = typeof(BoonAlchemistPactEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(AlchemistPactEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_AlchemistPact_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_AlchemistPact_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 0;
		TempBoonInfo.boonEventType = typeof(BoonBodyPactEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(BodyPactEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_BodyPact_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_BodyPact_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 0;
		TempBoonInfo.boonEventType = typeof(BoonSpiritPactEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		TempBoonInfo.displayEffects.AddEffect(typeof(SpiritPactEffect));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_SpiritPact_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_SpiritPact_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);
        TempBoonInfo = new BoonInfo();
		TempBoonInfo.cost = 0;
		TempBoonInfo.boonEventType = typeof(BoonConsensusEvent);
		TempBoonInfo.displayEffects = new BoonEffectManager();
		// Consensus is the only boon here with two display effects: LosePietyMaxBoonEffect added
		// by type and a PietyBoonEffect carrying 50.
		TempBoonInfo.displayEffects.AddEffect(typeof(LosePietyMaxBoonEffect));
		TempBoonInfo.displayEffects.AddEffectInstance(typeof(PietyBoonEffect), new PietyBoonEffect(TempBoonInfo.displayEffects, 50));
		TempBoonInfo.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_Consensus_Name");
		TempBoonInfo.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_Consensus_Description");
		TempBoonInfo.used = false;
		TempBoonInfo.repeatable = false;
		boons.Add(TempBoonInfo);


		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		// Unlike the Mystera Annur and Taurog worship boons, no GodWorshipBoonEffect is added, so
		// this display manager stays empty.
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Pactmaker");
		worshipBoon.used = false;
		worshipBoon.repeatable = false;
	}

	#endregion
}
