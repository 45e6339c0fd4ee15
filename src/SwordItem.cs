/// <summary>
/// A physical sword inventory item with localized text that adds two to the player's BaseDamage
/// while it is held.
/// </summary>
public class SwordItem : InventoryItem
{
	public SwordItem() : base(25, 35, TextManager.getTextManager().GetText("InvItemName_Sword"), "textures/Bang", InventoryItemType.Physical)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_Sword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Sword");
		SetAllSpriteNumbers(9218);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// The +2 here must equal the −2 in RemovedFromInventory so that adding and then removing
		// the sword leaves BaseDamage unchanged.
		_player.BaseDamage += 2;
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BaseDamage -= 2;
		base.RemovedFromInventory(_player);
	}
}
