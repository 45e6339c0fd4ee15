/*
 * Defines a physical, consumable monster head item whose name comes from the text manager.
 */
using System.Xml.Serialization;

public class SerpentHead : MonsterHeadItem
{
	public SerpentHead()
		:base( 350, -1, TextManager.getTextManager().GetText( "InvItemName_SerpentHead" ), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Consumable )
	{
		SetAllSpriteNumbers( 14341 );
	}
}
