/*
 * A physical inventory item, hidden from the codex, that raises base damage by 5 and maximum
 * health by 10 while held. RemovedFromInventory subtracts exactly what AddedToInventory adds. The
 * two amounts must stay equal, or the player's stats drift after the item is added and removed.
 */
using UnityEngine;
public class PriestChainsawItem : InventoryItem
{
    public PriestChainsawItem() : base (15, 35, TextManager.getTextManager().GetText("InvItemName_PriestChainsaw"), "textures/Bang", InventoryItemType.Physical)
    {
        this.showCodex = false;
        this.description = TextManager.getTextManager().GetText("InvItemDescription_PriestChainsaw");
        this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PriestChainsaw");
        this.hueShift = 0.5f;
        this.SetAllSpriteNumbers(19456);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BaseDamage += 5;
        _player.HealthMax += 10;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 5;
        _player.HealthMax -= 10;
        base.RemovedFromInventory(_player);
    }
}
