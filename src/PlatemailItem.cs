/*
 * Physical, lockerable armour item. Adding it to the inventory grants SlowStrikeEffect and
 * registers a PlatemailHandler, whose first Calculate grants the level-based reduction. Removing
 * it takes SlowStrikeEffect away and raises RemovePlatemailEvent, so the handler undoes its bonus
 * and unregisters.
 */
using UnityEngine;

public class PlatemailItem : InventoryItem 
{
	private PlatemailHandler plateHandler;
	
	public PlatemailItem() : base(23, 40,
	                              TextManager.getTextManager().GetText("InvItemName_Platemail"), 
	                              "textures/Bang", 
	                              InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Platemail");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PlatemailInitial");
		
		SetAllSpriteNumbers(9230);		
	}
	
	/// <summary>
	/// Shows twice the handler's bonus, matching the two effects granted per level. plateHandler
	/// must already exist, and AddedToInventory creates it before Calculate calls back here.
	/// </summary>
	public void UpdateDescription()
	{
		this.explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_Platemail"),
		                                 this.plateHandler.bonus * 2);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffect(typeof(SlowStrikeEffect));
		
		this.plateHandler = new PlatemailHandler(this);
		
		EventManager.AddHandler(this.plateHandler);
		this.plateHandler.Calculate();
		
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(SlowStrikeEffect));
		EventManager.AddEvent(new RemovePlatemailEvent());
		
		base.RemovedFromInventory(_player);
	}
}
