/// <summary>
/// The quest stone inventory item that AlchemistQuest points at. Its constructor sets localized
/// texts, a sprite number and a hue shift, and its inventory hooks defer straight to the base
/// class.
/// </summary>
public class AlchemistQuestStoneItem : InventoryItem
{
	public AlchemistQuestStoneItem() : base(25, 0, TextManager.getTextManager().GetText("InvItemName_AlchemistQuestStone"), "textures/Bang", InventoryItemType.Physical)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_AlchemistQuestStone");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_AlchemistQuestStone");
		this.SetAllSpriteNumbers(19463);
		this.hueShift = 0.5f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
