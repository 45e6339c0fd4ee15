/*
 * Curio that, when added, registers a PlayerDeathProtectionHandler unless the player already has
 * DeathProtectionEffect, and switches its explanation text. SetExplanation lets other code replace
 * that text later.
 */
using UnityEngine;

public class CrackedNamtarWardItem : InventoryItem
{
	/// <summary>
	/// Starts true in the constructor, and nothing in this class changes it.
	/// </summary>
	public bool charged;

	public CrackedNamtarWardItem()
		: base(10, 50, TextManager.getTextManager().GetText("InvItemName_CrackedNamtarWard"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Curio)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedNamtarWard");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Charged");
		hueShift = 0.5f;
		SetAllSpriteNumbers(9226);
		charged = true;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// The handler is registered only when the player lacks DeathProtectionEffect.
		if (!GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
		{
			EventManager.AddHandler(new PlayerDeathProtectionHandler());
		}
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Uncharged");
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

	public void SetExplanation(string _explanation)
	{
		explanation = _explanation;
	}
}
