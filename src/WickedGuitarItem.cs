/*
 * Usable item that levels up each revealed enemy on the current grid below level 10 that it has
 * not already boosted. Each boosted enemy also gets a sick effect and a level-up animation at its
 * cell.
 */
using System;
using System.Collections.Generic;

public class WickedGuitarItem : InventoryItem
{
	/// <summary>
	/// Enemies this item has already boosted; each enemy is levelled at most once for each item
	/// instance.
	/// </summary>
	private List<EnemyBase> awesomeEnemies;
	
	public WickedGuitarItem() : base(11, 11, TextManager.getTextManager().GetText("InvItemName_WickedGuitar"), "textures/Bang", InventoryItemType.Special)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_WickedGuitar");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_WickedGuitar");
		
		SetAllSpriteNumbers(19471);
		
		usable = true;
		useType = InventoryItemUseInfo.Player;
		awesomeEnemies = new List<EnemyBase>();
	}
	
	public override void UseItem()
	{
	    GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
	    
		for(int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (currentGrid.IsRevealed(i, j) && currentGrid.IsEnemy(i, j))
				{
					EnemyBase target = currentGrid.GetEnemy(i, j);
					// An enemy at level 9 becomes 10; an enemy at 10 or above, or one already in
					// the list, is skipped.
					if(target.Level < 10 && !awesomeEnemies.Contains(target))
					{
						awesomeEnemies.Add(target);
						target.SetEnemyLevel(target.Level + 1);
						target.Effects.AddEffect(typeof(WickedSickEffect));
						EventManager.AddEvent(new AnimLevelUpEvent(i, j, 0.01f));
					}
				}
			}
		}
	    
		base.UseItem();
	}
}
