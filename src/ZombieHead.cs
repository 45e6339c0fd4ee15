/*
 * ZombieBoss's drop: a physical and magical monster head using the first slot of its trophy sprite
 * sheet.
 */
using UnityEngine;
public class ZombieHead : MonsterHeadItem {

    public ZombieHead() : base(50 * 7, -1, TextManager.getTextManager().GetText("InvItemName_ZombieHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Magical) {
        SetAllSpriteNumbers((int)SpriteSheets.EnemyTrophySheet1 + 1);
    }

}
