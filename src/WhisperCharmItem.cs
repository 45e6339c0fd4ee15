/*
 * Equipment item that gives the player a physical resist effect while held and, when picked up,
 * shows a speech bubble over the player's tile.
 */
using UnityEngine;

public class WhisperCharmItem : InventoryItem
{
    
    public WhisperCharmItem() : base(1, -1, TextManager.getTextManager().GetText("InvItemName_WhisperCharm"), "textures/Bang", InventoryItemType.Equipment | InventoryItemType.Special)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_WhisperCharm");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_WhisperCharm");
		hueShift = 0.5f;
		SetAllSpriteNumbers(9228);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
	    // The resist instance is built from 4 and the maximum resistance, read from the game-wide
	    // player rather than from the argument.
	    PhysicalResistEffect physResistEffect = new PhysicalResistEffect(_player.Effects, 4, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physResistEffect);
		
	    // The bubble anchor is the tile centre: grid coordinates plus 0.5, offset by the current
	    // grid's world position, so tile (2, 3) on a grid at (10, 0) gives (12.5, 3.5).
	    UnityEngine.Vector2 v = new UnityEngine.Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
		GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

		     SpeechBubblePanel.CreateNew(
			     TextManager.getTextManager().GetText("InvItemDescription_WhisperCharmAdd"),
			     graphic,
			     ImageAlign.left,
			     v,
			     SpeechBubbleAlign.none,
			     SpeechBubbleType.game_event);
		
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Removal builds an instance with the same arguments and passes it together with the
		// effect type.
		PhysicalResistEffect physResistEffect = new PhysicalResistEffect(_player.Effects, 4, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), physResistEffect);
		base.RemovedFromInventory(_player);
	}
}
