/*
 * A badge that adds 10 percent bonus damage while it is in the inventory and subtracts it on
 * removal. It has no use behaviour of its own. It shares the honour badge's sprite number but
 * applies a 0.5 hue shift.
 */
using UnityEngine;

public class BadgeOfPerseveranceItem : InventoryItem
{
    public BadgeOfPerseveranceItem()
        : base(15, 20, TextManager.getTextManager().GetText("InvItemName_BadgeOfPerseverance"), "textures/Bang", (InventoryItemType)5)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_BadgeOfPerseverance");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BadgeOfPerseverance");

        hueShift = 0.5f;
        SetAllSpriteNumbers(9224);
    }

	public override void AddedToInventory(PlayerObject _player)
    {
        PlayerObject.GetPlayer().BonusDamagePercentage += 10;

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        PlayerObject.GetPlayer().BonusDamagePercentage -= 10;

        base.RemovedFromInventory(_player);
    }
}
