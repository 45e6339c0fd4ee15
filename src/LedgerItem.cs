/*
 * Stackable, lockerable item used on the player. On the root dungeon with some gold, it spends one
 * gold and moves every enemy found on that grid to a random clear tile.
 */
using UnityEngine;

public class LedgerItem : InventoryItem
{
	public LedgerItem() : base(1, 35, TextManager.getTextManager().GetText("InvItemName_Ledger"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Stackable;
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_Ledger");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Ledger");
		SetAllSpriteNumbers(19459);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		GridLevel rootDungeon = GameManager.gridManager.RootDungeon.MyGrid;
		// Both conditions must hold; otherwise only the unable-to-use sound is queued.
		if (GameManager.gridManager.CurrentGrid == rootDungeon && GameManager.player.Gold > 0)
		{
			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 1));

			for (int xc = 0; xc < rootDungeon.xBlocks; xc++)
			{
				for (int yc = 0; yc < rootDungeon.yBlocks; yc++)
				{
					EnemyBase enemy = rootDungeon.GetEnemy(xc, yc);
					if (enemy != null)
					{
						GridPos randGridPos = rootDungeon.GetRandomClearGridPos();

						// A blink animation is queued at each destination before the enemy is
						// moved there.
						EventManager.AddEvent(new AnimBlinkEvent(new GridPos(randGridPos.x, randGridPos.y), 0.001f));
						enemy.MoveTo(randGridPos.x, randGridPos.y);
					}
				}
			}

		}
		else
		{
			EventManager.AddEvent(new AudioItemUnableToUseEvent());

		}
		// Runs in both branches, so a failed use still reaches the base item logic.
		base.UseItem();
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
