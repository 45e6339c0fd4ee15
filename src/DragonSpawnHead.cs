/*
 * A MonsterHeadItem dropped by DragonSpawnBoss, using sprite 15365 for all of its sprites.
 */
using UnityEngine;

public class DragonSpawnHead : MonsterHeadItem {
	public DragonSpawnHead() : base(350,
									-1,
									TextManager.getTextManager().GetText("InvItemName_DragonSpawnHead"),
									"textures/vampire",
									InventoryItemType.Armour) {
		SetAllSpriteNumbers(15365);
	}
}
