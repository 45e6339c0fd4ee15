/// <summary>
/// Defines a physical inventory item with a localized name, description and explanation. The |=
/// keeps the Physical type set in the base call while adding Lockerable.
/// </summary>
public class AgnosticItem : InventoryItem
{
	public AgnosticItem() : base(25, 50, TextManager.getTextManager().GetText("InvItemName_Agnostic"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Agnostic");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_Agnostic");
		this.SetAllSpriteNumbers(19464);
	}
}
