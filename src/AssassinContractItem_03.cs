/*
 * A readable scroll kept out of the codex. It reuses the first contract scroll's name, description
 * and explanation keys, and using it shows the third read text in a speech bubble over the player,
 * then calls the base UseItem.
 */
using UnityEngine;

public class AssassinContractItem_03 : InventoryItem {
	public AssassinContractItem_03() : base(1, 100, 
		TextManager.getTextManager().GetText("InvItemName_ContractScroll_01"),
		"textures/Bang", 
		InventoryItemType.Physical)	{
		showCodex = false;
		//description of how the effect works when applied
		description = TextManager.getTextManager().GetText("InvItemDescription_ContractScroll_01");
		//hint towards the effect of the item, in general
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
		SetAllSpriteNumbers(19459);
		usable = true;
	}

	/// <summary>
	/// Adding 0.5 to each grid coordinate centres the bubble; for example, cell (0,0) on a grid at
	/// (6,3) gives (6.5,3.5).
	/// </summary>
	public override void UseItem(){
		//position the speech bubble over the player
		Vector2 pos = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
			GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_ContractScrollRead_03"),
			graphic, ImageAlign.left, pos,
			SpeechBubbleAlign.none, SpeechBubbleType.game_event);

		base.UseItem();
	}
	
	/// <summary>
	/// The inventory hooks only pass through to the base class.
	/// </summary>
	public override void AddedToInventory (PlayerObject _player){
		base.AddedToInventory (_player);
	}
	
	public override void RemovedFromInventory (PlayerObject _player){
		base.RemovedFromInventory(_player);
	}
}
