/*
 * Defines a monster-head inventory item whose constructor sets its value, localized name, texture
 * and sprite number; its inventory and use overrides only defer to the base class.
 */
using UnityEngine;

public class DruidHead : MonsterHeadItem
{
    protected PlayerObject player;

    public DruidHead() : base(350,-1, TextManager.getTextManager().GetText("InvItemName_DruidHead"),"textures/vampire",InventoryItemType.MiscItem)
    {
        SetAllSpriteNumbers(14351);
    }
    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }
    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }
    public override void UseItem()
    {
        base.UseItem();
    }

}
