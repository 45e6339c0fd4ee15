/// <summary>
/// Lockerable pendant hidden from the codex that raises the player's max health by 5 when added to
/// the inventory and lowers it by 5 when removed, each change made before the base hook runs, so
/// every add is matched by an equal subtraction on removal.
/// </summary>
public class PuzzleHealthPendantItem : InventoryItem
{
	public PuzzleHealthPendantItem()
		: base(15, 35, TextManager.getTextManager().GetText("InvItemName_HealthPendant"), "textures/Bang", InventoryItemType.Physical)
	{
		showCodex = false;
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_PuzzleHealthPendant");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PuzzleHealthPendant");
		SetAllSpriteNumbers(9216);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.HealthMax = _player.HealthMax + 5;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.HealthMax = _player.HealthMax - 5;
		base.RemovedFromInventory(_player);
	}
}
