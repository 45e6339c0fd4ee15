/*
 * An armour item that can also go in a locker. While held, it adds a PhysicalResistEffect and a
 * MagicResistEffect of 18 each, and both are removed when it leaves the inventory.
 */
using UnityEngine;

public class DragonShieldItem : InventoryItem {
	public DragonShieldItem() : base(23,
									100,
									TextManager.getTextManager().GetText("InvItemName_DragonShield"),
									"textures/Bang",
									InventoryItemType.Armour) {
		
		// Adds Lockerable to the Armour type passed to base, so the item carries both flags.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_DragonShield");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_DragonShield");

		SetAllSpriteNumbers(46080);
	}

	public override void AddedToInventory(PlayerObject _player) {
		PhysicalResistEffect resPStat = new PhysicalResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), resPStat);

		MagicResistEffect resMStat = new MagicResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), resMStat);
		
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		// Removal builds new effects with the same arguments instead of keeping the added ones, so
		// these values must stay identical to those in AddedToInventory.
		PhysicalResistEffect resPStat = new PhysicalResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), resPStat);

		MagicResistEffect resMStat = new MagicResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), resMStat);

		base.RemovedFromInventory(_player);
	}
}
