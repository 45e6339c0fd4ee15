/// <summary>
/// Goblin head accessory dropped by GoblinBoss. Its add, remove and use overrides only call the
/// base class, so all of its behaviour comes from MonsterHeadItem.
/// </summary>
public class GoblinHead : MonsterHeadItem
{
    protected PlayerObject player;

	public GoblinHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GoblinHead"), "textures/vampire", InventoryItemType.accessory)
	{
		SetAllSpriteNumbers(14339);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
	
	public override void UseItem()
	{
		base.UseItem();
	}
}
