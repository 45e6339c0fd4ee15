/*
 * A bazaar preparation slot that sets its text, a cost of 33 and a sprite. Its PickupGeneration
 * override does nothing.
 */
using UnityEngine;

public class Bazaar_Apothecary : OccupiedSlot
{	
	public Bazaar_Apothecary()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bazaar_PrepName_Apothecary");
		toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_Apothecary");
		cost = 33;
	}
	
	public override int GetSpriteNumber()
	{
		return 17410;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
	}
}
