/*
 * One-use item that cuts the maximum health of every revealed enemy on the current grid by ten
 * percent. It plays a fireball animation per enemy and one corrosion sound.
 */
using UnityEngine;

public class CrackedZotOrbItem : InventoryItem
{
	public CrackedZotOrbItem()
		: base(15, 10, TextManager.getTextManager().GetText("InvItemName_CrackedZotOrb"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedZotOrb");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedZotOrb");
		hueShift = 0.2f;
		SetAllSpriteNumbers(19463);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (currentGrid.IsRevealed(i, j) && currentGrid.IsEnemy(i, j))
				{
					EnemyBase enemy = currentGrid.GetEnemy(i, j);
					// The reduced value is floored but never goes below 1: 25 becomes 22, and 1
					// becomes 0, then is raised back to 1.
					enemy.HealthMax = Mathf.Max(1, Mathf.FloorToInt(enemy.HealthMax * 0.9f));
					EventManager.AddEvent(new AnimFireballEvent(new GridPos(i, j), 0.01f));
				}
			}
		}
		EventManager.AddEvent(new AudioCorrosionEvent(0.01f, false));
		// The item is removed immediately, not through a queued event.
		GameManager.player.Inventory.RemoveItem(this);
		base.UseItem();
	}
}
