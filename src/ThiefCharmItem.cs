/// <summary>
/// An inventory item of type KeyCurse. Adding it raises the player's BaseDamage and HealthMax by
/// one each before the base handling runs, and removing it lowers both by one, so adding then
/// removing leaves them unchanged.
/// </summary>
public class ThiefCharmItem : InventoryItem
{
	public ThiefCharmItem()
	: base(1, 1, TextManager.getTextManager().GetText("InvItemName_ThiefCharm"),
	       "textures/Bang", InventoryItemType.KeyCurse)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_ThiefCharm");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ThiefCharm");
		SetAllSpriteNumbers(25603);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
			_player.BaseDamage += 1;
			_player.HealthMax += 1;

		base.AddedToInventory (_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
			_player.BaseDamage -= 1;
			_player.HealthMax -= 1;

		base.RemovedFromInventory(_player);
	}
}
