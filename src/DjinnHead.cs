/*
 * Monster-head item that DjinnBoss sets as its drop. Its inventory and use overrides only call the
 * base class, so all behaviour comes from MonsterHeadItem.
 */
using UnityEngine;

public class DjinnHead : MonsterHeadItem {
	protected PlayerObject player;

	public DjinnHead()
		: base(350, -1, TextManager.getTextManager().GetText("InvItemName_DjinnHead"), "textures/vampire", InventoryItemType.Undefined)
	{
		SetAllSpriteNumbers(15375);
	}

	public override void AddedToInventory(PlayerObject _player) {
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		base.RemovedFromInventory(_player);
	}

	public override void UseItem() {
		base.UseItem();
	}
}
