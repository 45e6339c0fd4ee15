/*
 * Defines bank preparation slots that grant gold when a dungeon is generated. Each of the three
 * fixed slots sets cost equal to the amount it awards: 25, 35 or 50. Each raises an EarnGoldEvent
 * for that amount from PickupGeneration. The max-gold slot only sets its text and sprite, adding
 * its constructor argument to the end of the tooltip.
 */
using UnityEngine;

public class BankSlot_Gold1 : OccupiedSlot
{	
	public BankSlot_Gold1()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bank_PrepName_Gold25");
		toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_Gold25");
		cost = 25;
	}
	
	public override int GetSpriteNumber()
	{
		return 3072;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		PlayerObject player = PlayerObject.GetPlayer();
		// Awards exactly the 25 charged in the constructor, so buying this slot costs nothing net
		// once the dungeon is generated.
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 25));
	}
}


public class BankSlot_Gold2 : OccupiedSlot
{	
	public BankSlot_Gold2()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bank_PrepName_Gold35");
		toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_Gold35");
		cost = 35;
	}
	
	public override int GetSpriteNumber()
	{
		return 3073;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		PlayerObject player = PlayerObject.GetPlayer();
		// Awards the same 35 that the constructor sets as cost.
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 35));
	}
}


public class BankSlot_Gold3 : OccupiedSlot
{	
	public BankSlot_Gold3()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bank_PrepName_Gold50");
		toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_Gold50");
		cost = 50;
	}
	
	public override int GetSpriteNumber()
	{
		return 3074;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		PlayerObject player = PlayerObject.GetPlayer();
		// Awards the same 50 that the constructor sets as cost.
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 50));
	}
}


public class BankSlot_GoldMax : OccupiedSlot
{
	public int newCap;
	public BankSlot_GoldMax(int newCap)
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bank_PrepName_GoldMax");
		// The argument is appended as text, so a value of 500 gives the description string
		// followed by "500".
		toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_GoldMax") + newCap;
	}
	
	/// <summary>
	/// Has no PickupGeneration override, so this slot grants no gold at generation time.
	/// </summary>
	public override int GetSpriteNumber()
	{
		return 3072;
	}
}
