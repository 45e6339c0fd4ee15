/// <summary>
/// Quest teddy item, built with 95 and 1 as its first base arguments and typed as Usable plus
/// Lockerable. The constructor ORs Lockerable into itemType again, and tints sprite 3077 with a hue
/// shift of 0.5.
/// </summary>
public class ThiefQuestTeddyItem : InventoryItem
{
	public ThiefQuestTeddyItem() : base(95, 1, TextManager.getTextManager().GetText("InvItemName_QuestTeddy"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Lockerable)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_QuestTeddy");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_QuestTeddy");
		this.SetAllSpriteNumbers(3077);
		this.hueShift = 0.5f;
	}
}
