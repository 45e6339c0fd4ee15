/*
 * A HUD-type head item dropped by the bandit boss. Its overrides only call the base versions, so
 * all of its behaviour comes from MonsterHeadItem.
 */
using UnityEngine;
 
/*
 * Head item that the player scores on killing the Bandit Boss
 */
public class BanditHead : MonsterHeadItem
{
    protected PlayerObject player;

	public BanditHead()
		: base(350, -1, TextManager.getTextManager().GetText("InvItemName_BanditHead"), "textures/vampire", InventoryItemType.HUD)
	{
        SetAllSpriteNumbers(14350);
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
