/*
 * One-use item. On use it queues cast audio and animation, a poison attempt on the player and a
 * mana-burn cure if needed. It then reveals every hidden cell of the current grid for one mana
 * each and queues its own removal.
 */
using UnityEngine;

public class CrackedLemmisiItem : InventoryItem
{
	public CrackedLemmisiItem()
		: base(18, 20, TextManager.getTextManager().GetText("InvItemName_CrackedLemmisiItem"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedLemmisiItem");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedLemmisiItem");
		SetAllSpriteNumbers(1025);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new AudioLemmisiCastEvent(0f));
		EventManager.AddEvent(new AnimGodAngerEvent(0.01f));
		EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
		// The cure event is queued only when ManaBurnEffect is present.
		if (GameManager.player.Effects.CheckEffect(typeof(ManaBurnEffect)))
		{
			EventManager.AddEvent(new PlayerManaBurnCureEvent(GameManager.player));
		}
		int num = 0;
		while (num < GameManager.gridManager.CurrentGrid.xBlocks)
		{
			for (int i = 0; i < GameManager.gridManager.CurrentGrid.yBlocks; i++)
			{
				if (!GameManager.gridManager.CurrentGrid.IsRevealed(num, i))
				{
					// Mana is added at once while each reveal is only queued, so the count comes
					// from the grid as it stands now; for example, 7 hidden cells give 7 mana.
					GameManager.player.AddMana(1);
					EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(num, i), 0.001f));
					EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, num, i));
				}
			}
			num++;
		}
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
