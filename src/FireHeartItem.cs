using UnityEngine;
using System;

public class FireHeartItem : InventoryItem
{
	/// <summary>
	/// Kept so the same handler can be removed when the item leaves the inventory.
	/// </summary>
	private FireHeartHandler handler;
	public float healthCharge;
	
    //constructor
    public FireHeartItem()
 		: base(20, 1, TextManager.getTextManager().GetText("InvItemName_FireHeart"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_FireHeart");
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_FireHeart"), 0);
		SetAllSpriteNumbers(19466);
		usable = true;
		useType = InventoryItemUseInfo.SelfTargeted_Standard;
	}
		
	//has been added to the inventory
	public override void AddedToInventory(PlayerObject _player)
	{		
		// Add the spend mana success handler.
		handler = new FireHeartHandler(this);
		// The charge only builds while the item is in the inventory.
		EventManager.AddHandler(handler);
		
		base.AddedToInventory(_player);
	}
	
	//has been removed from the inventory
	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Remove the spend mana success handler.
		EventManager.RemoveHandler(handler);
		
		base.RemovedFromInventory(_player);
	}

	// Uses the item for its special ability.
	public override void UseItem()
	{
		if (healthCharge > 0)
		{
            // Heals the charged share of max health, rounded down; e.g. 0.35 of 50 max heals 17.
            int healthToAdd = (Int32)Math.Floor(GameManager.player.HealthMax * healthCharge);
			GameManager.player.AddHealth(healthToAdd, false);
			// Using the heart spends all its charge and resets its conversion value to 1.
			healthCharge = 0;
			conversionValue = 1;
			SetExplanation();
			// Play the animation.
			EventManager.AddEvent(new AnimHealEvent(new GridPos(owner.GridPosX, owner.GridPosY), 0.01f));
			
			// Play the sound.
			EventManager.AddEvent(new AudioBuffEvent(0.0f));
		}
		// Else, player has no charge to use ability.
		else
		{
			// With no charge the item plays a fail sound and heals nothing.
			EventManager.AddEvent(new AudioItemUnableToUseEvent(0.0f));
		}
		
		// The base use step runs whether or not the heal happened.
		base.UseItem();
	}


	// Sets the item explanation.
	public void SetExplanation()
	{
		// Shows the charge as a whole percentage, e.g. 0.35 shows 35.
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_FireHeart"), Mathf.FloorToInt((healthCharge * 100.0f)));
	}

}
