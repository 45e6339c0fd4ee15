/*
 * Defines a physical inventory item whose name, description and explanation come from the text
 * manager, with one sprite number used for every sprite slot.
 */
using System.Xml.Serialization;

public class SensationStoneItem : InventoryItem
{
	public SensationStoneItem()
		:base( 20, 150, TextManager.getTextManager().GetText( "InvItemName_SensationStone" ), "textures/Bang", InventoryItemType.Physical )
	{
		// The bitwise OR adds the lockerable flag and keeps any flags already set.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_SensationStone" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_SensationStone" );

		SetAllSpriteNumbers( 9222 );
	}

	public override void AddedToInventory( PlayerObject _player )
	{
		base.AddedToInventory( _player );
	}

	public override void RemovedFromInventory( PlayerObject _player )
	{
		base.RemovedFromInventory (_player);
	}

}
