/*
 * Taurog helmet armour item. Its AddedEffects list shows a magic resist of 15. It adds a matching
 * MagicResistEffect to the player when picked up and removes one when it leaves the inventory.
 */
using UnityEngine;

public class TaurogHelmetItem : InventoryItem
{
	public TaurogHelmetItem() : base( 0, 60, TextManager.getTextManager().GetText( "InvItemName_TaurogHelmet" ), "textures/Bang", InventoryItemType.ARMOUR )
	{
		description = TextManager.getTextManager().GetText( "InvItemDescription_TaurogHelmet" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TaurogHelmet" );
		SetAllSpriteNumbers( 25610 );
		AddedEffects.AddEffectInstance( typeof ( MagicResistEffect ), new MagicResistEffect( AddedEffects, 15f, 75 ) );
	}

	public override void AddedToInventory( PlayerObject _player )
	{
		// The player's instance takes the player's MaxResistance as its third argument, whereas
		// the display instance above uses 75.
		MagicResistEffect resist = new MagicResistEffect( _player.Effects, 15f, GameManager.player.MaxResistance );
		_player.Effects.AddEffectInstance( typeof ( MagicResistEffect ), resist );
		base.AddedToInventory( _player );
	}

	public override void RemovedFromInventory( PlayerObject _player )
	{
		// Removal builds an instance with the same arguments as the one added on pickup.
		MagicResistEffect resist = new MagicResistEffect( _player.Effects, 15f, GameManager.player.MaxResistance );
		_player.Effects.RemoveEffectInstance( typeof ( MagicResistEffect ), resist );
		base.RemovedFromInventory( _player );
	}
}
