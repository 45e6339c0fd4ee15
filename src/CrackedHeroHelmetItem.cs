/*
 * While held, raises the player's maximum mana and base damage by one each. Removal lowers both
 * and then repairs the mana values.
 */
using UnityEngine;

public class CrackedHeroHelmetItem : InventoryItem
{
	public CrackedHeroHelmetItem()
		: base(18, 30, TextManager.getTextManager().GetText("InvItemName_CrackedHeroHelmet"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedHeroHelmet");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedHeroHelmet");
		SetAllSpriteNumbers(9229);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.ManaMax++;
		_player.BaseDamage++;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.ManaMax--;
		_player.BaseDamage--;
		GameManager.player.SetMiniHealthBar();
		// ManaMax never stays below 1: a value of 1 drops to 0 and is reset to 1. Mana is then
		// capped, so Mana 5 with the new ManaMax 4 becomes 4.
		if (GameManager.player.ManaMax < 1)
		{
			GameManager.player.ManaMax = 1;
		}
		if (GameManager.player.Mana > GameManager.player.ManaMax)
		{
			GameManager.player.Mana = GameManager.player.ManaMax;
		}
		base.RemovedFromInventory(_player);
	}
}
