/*
 * Inventory accessory that, while held, adds a StoneSkinEffect to the player for each
 * FireballGlyphCastEvent the handler processes.
 */
using UnityEngine;

public class WitchPendantItem : InventoryItem {

	public WitchPendantItem() : base(19, 30, TextManager.getTextManager().GetText("InvItemName_WitchPendant"), "textures/Bang", InventoryItemType.Accessory) {
		// Adds the Lockerable flag on top of the Accessory type passed to the base constructor.
		itemType = itemType | InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_WitchPendant");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_WitchPendant");
		SetAllSpriteNumbers(9217);
		hueShift = 0.25f;
	}
	
	/// <summary>
	/// Registers a new handler on each addition; removal takes out one handler looked up by its
	/// type.
	/// </summary>
	public override void AddedToInventory(PlayerObject _player) {
		EventManager.AddHandler(new WitchPendantHandler());
		base.AddedToInventory(_player);
	}
	public override void RemovedFromInventory(PlayerObject _player) {
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(WitchPendantHandler)));
		base.RemovedFromInventory(_player);

	}
	
}


public class WitchPendantHandler : GameEventHandler {

	public WitchPendantHandler() : base(5) {
		// The handler listens only for FireballGlyphCastEvent.
		typeList.Add(typeof(FireballGlyphCastEvent));
	}

	public void ProcessGameEvent(FireballGlyphCastEvent _event) {
		_event.player.Effects.AddEffect(typeof(StoneSkinEffect));
		
	}

}
