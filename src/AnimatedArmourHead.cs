/*
 * Monster head item that AnimatedArmourBoss sets as its drop, using one sprite number for all its
 * sprites.
 */
using UnityEngine;

public class AnimatedArmourHead : MonsterHeadItem 
{
    public AnimatedArmourHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_AnimatedArmourHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.FieldMode)
    {
        SetAllSpriteNumbers(15367);
    }
}
