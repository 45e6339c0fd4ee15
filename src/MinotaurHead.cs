/// <summary>
/// Minotaur trophy head with a literal base value of 350 and a fixed sprite number; its inventory
/// hooks only call the base class.
/// </summary>
public class MinotaurHead : MonsterHeadItem
{
	protected PlayerObject player;

	public MinotaurHead () : base (350, -1, TextManager.getTextManager().GetText("InvItemName_MinotaurHead"), "textures/vampire", InventoryItemType.Vessel)
	{
		SetAllSpriteNumbers (15368);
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
