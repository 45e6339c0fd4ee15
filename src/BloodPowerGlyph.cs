/*
 * Glyph whose use costs health rather than spending mana right away. CalcHealthCost sets the
 * price, and CanUseNow refuses use when paying it would leave no health.
 */
using UnityEngine; 

public class BloodPowerGlyph : GlyphItem
{
	public BloodPowerGlyph() : base( 0, 100, 0, typeof(LoadBloodPowerGlyphEvent), TextManager.getTextManager().GetText("InvItemName_BloodPowerGlyph"), "G_Blood")
	{ 
		spendManaImmediately = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_BloodPowerGlyph");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BloodPowerGlyph");
		longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_BloodPowerGlyph");
		spriteNumber = 0x400 | 0x008;
		useType = InventoryItemUseInfo.walk | InventoryItemUseInfo.combat;
	} 

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

	public int CalcHealthCost(PlayerObject _player)
	{
		// Three health per player level, plus 4 with SorcererEssenseTransitEffect: level 5 costs
		// 15, or 19 with the effect.
		int tempHealth = _player.Level * 3;

		if (_player.Effects.CheckEffect(typeof(SorcererEssenseTransitEffect)))
		{
			tempHealth += 4;
		}

		return tempHealth;
	}

	public override bool CanUseNow()
	{
		bool tempBool = base.CanUseNow();

		// The cost must be strictly below current health: at cost 15, health 16 allows use and
		// health 15 does not.
		if (CalcHealthCost(Owner) >= Owner.Health)
		{
			tempBool = false;
		}

		return tempBool;
	}
} 
