/*
 * Special monster-head item built with fixed base constructor values and one sprite number for
 * every sprite slot; its inventory and use hooks pass straight through to the base behaviour.
 */
using UnityEngine;

public class WarlockHead : MonsterHeadItem
{
	protected PlayerObject player;
	
	public WarlockHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_WarlockHead"), "textures/vampire", InventoryItemType.Special)
	{
		SetAllSpriteNumbers(14340);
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
