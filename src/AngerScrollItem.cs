/*
 * Single-use scroll that applies CorrodedEffect three times to every enemy found on the current
 * grid, then asks for itself to be removed from its owner's inventory.
 */
using UnityEngine;

public class AngerScrollItem : InventoryItem 
{
    public AngerScrollItem() : base(1, 10, TextManager.getTextManager().GetText("InvItemName_AngerScroll"), "textures/Bang", InventoryItemType.Physical)
    {
        // Adds the Lockerable flag on top of the Physical type passed to the base.
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_AngerScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_AngerScroll");

        SetAllSpriteNumbers(25606);

        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem()
    {
        GridLevel gridLevel = GameManager.gridManager.CurrentGrid;

        // Visits every cell, xBlocks by yBlocks, and skips cells with no enemy. On a level without
        // enemies, nothing is applied.
        for (int x = 0; x < gridLevel.xBlocks; x++)
        {
            for (int y = 0; y < gridLevel.yBlocks; y++)
            {
                EnemyBase enemy = gridLevel.GetEnemy(x, y);
                if (enemy != null)
                {
                    enemy.Effects.AddEffect(typeof(CorrodedEffect)); // 3x casting cause lawl 
                    enemy.Effects.AddEffect(typeof(CorrodedEffect));
                    enemy.Effects.AddEffect(typeof(CorrodedEffect));
                }
            }
        }

        // The removal is queued as an event, before base.UseItem runs, rather than performed
        // directly.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        base.UseItem();
    }
}
