/*
 * Goat head trophy item dropped by GoatBoss. Its constructor sets the base values and sprite, and
 * its inventory and use overrides only call the MonsterHeadItem implementations.
 */
using UnityEngine;

//##########################################
//  GoatHead
//##########################################
public class GoatHead : MonsterHeadItem
{		
    protected PlayerObject player;
    
		public GoatHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GoatHead"),"textures/vampire", InventoryItemType.Physical)          
		{
         SetAllSpriteNumbers(14336);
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
