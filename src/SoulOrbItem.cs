/// <summary>
/// Inventory crystal that can also be stored in a locker and protects against mana burn. When it is
/// added to the inventory, it cures any current burn through a PlayerManaBurnCureEvent and gives
/// the player ImmuneManaBurnEffect_player. Removing it takes that effect away again.
/// </summary>
public class SoulOrbItem: InventoryItem
{
	public SoulOrbItem()
		: base(16, 65, TextManager.getTextManager().GetText("InvItemName_SoulOrb"), "textures/Bang", InventoryItemType.Crystal)
	{
		itemType |= InventoryItemType.Lockerable;
	
		description=TextManager.getTextManager().GetText("InvItemDescription_SoulOrb");
		explanation=TextManager.getTextManager().GetText("InvItemExplanation_SoulOrb");


		hueShift=0.25f;
		this.SetAllSpriteNumbers(9226);
		
		AddedEffects.AddEffect(typeof(ImmuneManaBurnEffect_player));
	}


	public override void AddedToInventory(PlayerObject _player)
	{
		
		EventManager.AddEvent(new PlayerManaBurnCureEvent(_player));
		 _player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_player));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(ImmuneManaBurnEffect_player));
		base.RemovedFromInventory(_player);
	}

	
}
