/*
 * Relic item that stacks five DamageReductionEffect entries on the player when it is added to the
 * inventory and takes five off when it is removed. The add and remove counts must stay equal, or
 * the player keeps or loses reduction effects once the item is gone.
 */
using UnityEngine;

public class TaurogShieldItem : InventoryItem
{

    public TaurogShieldItem() : base(0, 60, TextManager.getTextManager().GetText("InvItemName_TaurogShield"), "textures/Bang", InventoryItemType.Relic)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_TaurogShield");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TaurogShield");

        this.SetAllSpriteNumbers(25609);
    }

	public override void AddedToInventory(PlayerObject _player)
	{
		// Five separate AddEffect calls of the same type give five entries, all added before the
		// base handler runs.
		_player.Effects.AddEffect(typeof(DamageReductionEffect));
        _player.Effects.AddEffect(typeof(DamageReductionEffect));
        _player.Effects.AddEffect(typeof(DamageReductionEffect));
        _player.Effects.AddEffect(typeof(DamageReductionEffect));
        _player.Effects.AddEffect(typeof(DamageReductionEffect));
		
		base.AddedToInventory(_player);
	}

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Exactly five removals undo the five additions made in AddedToInventory.
        _player.Effects.RemoveEffect(typeof(DamageReductionEffect));
        _player.Effects.RemoveEffect(typeof(DamageReductionEffect));
        _player.Effects.RemoveEffect(typeof(DamageReductionEffect));
        _player.Effects.RemoveEffect(typeof(DamageReductionEffect));
        _player.Effects.RemoveEffect(typeof(DamageReductionEffect));

        base.RemovedFromInventory(_player);
    }
}
