/*
 * Defines the dragon heart inventory item, with localised texts, a fixed sprite and hue, and a
 * health bonus of 3 that lasts while the item is held.
 */
using UnityEngine;

public class DragonHeartItem : InventoryItem
{
    public DragonHeartItem() : base(1, 5, TextManager.getTextManager().GetText("InvItemName_DragonHeart"), "textures/Bang", InventoryItemType.Physical)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_DragonHeart");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_DragonHeart");
        
        SetAllSpriteNumbers(9220);
        
        hueShift = 0.5f;
    }
    
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.HealthBonus += 3;
        base.AddedToInventory(_player);
    }
    
    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Undoes exactly the +3 from AddedToInventory, so an add followed by a remove leaves
        // HealthBonus unchanged.
        _player.HealthBonus -= 3;
        base.RemovedFromInventory(_player);
    }
}
