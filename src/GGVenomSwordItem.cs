/*
 * Defines the venom sword given to the player in the second Glowing Guardian puzzle, hidden from
 * the codex. Its constructor sets texts and sprites and lists a PoisonStackStrikeEffect among its
 * added effects. AddedToInventory puts another such effect, built with the same arguments, on the
 * player's own effects, and RemovedFromInventory takes one back off. Both hooks then call the base
 * class.
 */
using UnityEngine;

public class GGVenomSwordItem : InventoryItem {
    public GGVenomSwordItem()
        : base(16, 50, TextManager.getTextManager().GetText("InvItemName_VenomSword"), "textures/Bang", InventoryItemType.weapon)
    {
        showCodex = false;
        // OR keeps the weapon type passed to the base constructor and adds the Lockerable flag.
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_GGVenomSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_VenomSword");
        SetAllSpriteNumbers(9225);

        // This instance lives in the item's AddedEffects, built with AddedEffects as its owner.
        AddedEffects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(AddedEffects, 99));
    }
    public override void AddedToInventory(PlayerObject _player)
    {
        // A separate instance owned by the player's effect list is added before the base hook
        // runs.
        _player.Effects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(_player.Effects, 99));
        base.AddedToInventory(_player);
    }
    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Passes a new instance with the same type and arguments as the one added in
        // AddedToInventory.
        _player.Effects.RemoveEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(_player.Effects, 99));
        base.RemovedFromInventory(_player);
    }
}
