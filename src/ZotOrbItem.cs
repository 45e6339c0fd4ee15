/*
 * Usable orb that adds 5 max health and 3 max mana while carried and removes them on removal.
 * Using it scans every cell of the current grid, and for each enemy it adds ZotEffect, halves max
 * health and queues a fireball animation at that cell. It then plays one corrosion sound and
 * removes itself straight from the player's inventory.
 */
using System.Linq;
using UnityEngine;

public class ZotOrbItem : InventoryItem {

    public ZotOrbItem()
        : base(45, 100, TextManager.getTextManager().GetText("InvItemName_ZotOrb"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Lockerable) {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_ZotOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ZotOrb");
        hueShift = 0.2F;
        SetAllSpriteNumbers((int)SpriteSheets.ItemSheet2 + 7);
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Combat;
    }

    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
        _player.HealthMax += 5;
        _player.ManaMax += 3;
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
        _player.HealthMax -= 5;
        _player.ManaMax -= 3;
    }

    public override void UseItem() {

        GridLevel grid = GameManager.gridManager.CurrentGrid;

        for (int i = 0; i < grid.xBlocks; i++) {
            for (int j = 0; j < grid.yBlocks; j++) {
                if (grid.IsEnemy(i, j)) {
                    EnemyBase enemy = grid.GetEnemy(i, j);
                    enemy.Effects.AddEffect(typeof(ZotEffect));
                    // Integer division with a floor of 1, so 9 becomes 4 and 1 stays 1 instead of
                    // dropping to 0. This method changes only HealthMax and leaves current health
                    // as it is.
                    enemy.HealthMax = Mathf.Max(1, enemy.HealthMax / 2);
                    EventManager.AddEvent(new AnimFireballEvent(new GridPos(i, j), 0.01F));
                }
            }
        }

        EventManager.AddEvent(new AudioCorrosionEvent(0.01F, false));
        GameManager.player.Inventory.RemoveItem(this);
        base.UseItem();
    }
}
