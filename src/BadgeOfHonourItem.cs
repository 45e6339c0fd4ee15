/*
 * A badge that raises the holder's bonus damage by 10 percent while held and can be spent for
 * death protection. Adding and removing it apply and undo the same 10 percent. UseItem refuses
 * while DeathProtectionEffect is already active. Otherwise it queues its own removal, registers a
 * death protection handler and plays the protection animation at the player's grid cell.
 */
using UnityEngine;

public class BadgeOfHonourItem : InventoryItem
{
    public BadgeOfHonourItem()
        : base(18, 40, TextManager.getTextManager().GetText("InvItemName_BadgeOfHonour"), "textures/Bang", InventoryItemType.Physical)
    {
        //base info
        itemType |= InventoryItemType.Lockerable;
        
        //specific info
        description = TextManager.getTextManager().GetText("InvItemDescription_BadgeOfHonour");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BadgeOfHonour");
        SetAllSpriteNumbers(9224);
        
        //use info
        usable = true;
        AddedEffects.AddEffect(typeof(DeathProtectionEffect));
        useType = InventoryItemUseInfo.AlwaysUse;
    }

	public override void AddedToInventory(PlayerObject _player)
	{
        // Matched by the subtraction in RemovedFromInventory, so adding and then removing the
        // badge nets zero.
        _player.BonusDamagePercentage += 10;

        base.AddedToInventory(_player);
	}

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BonusDamagePercentage -= 10;

        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        // This checks the same effect type that the item lists, so protection does not stack.
        if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            // player is already protected, can't apply anything	
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0));
        }
        else
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
            EventManager.AddHandler(new PlayerDeathProtectionHandler());
            EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));

            base.UseItem();
        }
    }
}
