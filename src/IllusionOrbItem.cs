/*
 * Magic item that gives magic resistance while carried and, when used, consumes itself and dispels
 * every IllusionNaga. While the item is in the inventory, a MagicResistEffect of 50 sits on the
 * player, added and removed by the inventory callbacks. Using the item scans the root dungeon grid
 * and, when the current grid is not the main dungeon, that grid as well.
 */
using UnityEngine;

public class IllusionOrbItem : InventoryItem
{
	#region Constructors
	public IllusionOrbItem()
		: base(25, 10, TextManager.getTextManager().GetText("InvItemName_IllusionOrb"), "textures/"+"Bang", InventoryItemType.Magic)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_IllusionOrb");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_IllusionOrb");

		hueShift = 0.83f;

		SetAllSpriteNumbers(9226);

		usable = true;
		useType = InventoryItemUseInfo.Player;

	}


	#endregion
	#region Inventory
	public override void AddedToInventory(PlayerObject _player)
	{
		MagicResistEffect effect = new MagicResistEffect(
			_player.Effects, 
			50,
			GameManager.player.MaxResistance
		);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), effect);

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		MagicResistEffect effect = new MagicResistEffect(
			_player.Effects, 
			50,
			GameManager.player.MaxResistance
		);
		// A fresh instance with the same values is passed here, not the one added in
		// AddedToInventory.
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effect);

		base.RemovedFromInventory(_player);
	}
	#endregion
	#region Base
	public override void UseItem()
	{
		// The orb queues its own removal before any enemy events.
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

		GridLevel currentGrid = GameManager.gridManager.RootDungeon.MyGrid;

		for (int x = 0; x < currentGrid.xBlocks; x++)
		{
			for (int y = 0; y < currentGrid.yBlocks; y++)
			{
				if (currentGrid.GetEnemy(x, y) != null)
				{
					EnemyBase enemy = currentGrid.GetEnemy(x, y);
					// GetType is compared exactly, so subclasses of IllusionNaga are skipped.
					if (enemy.GetType() != typeof(IllusionNaga))
					{
						continue;
					}

					// In the root grid a naga is removed quietly, and its kill animation gets a
					// random delay from 0.01 to 0.5.
					EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
					EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(x, y), UnityEngine.Random.Range(.01f, .5f)));
				}
			}
		}

		if (!GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			currentGrid = GameManager.gridManager.CurrentGrid;
			for (int x = 0; x < currentGrid.xBlocks; x++)
			{
				for (int y = 0; y < currentGrid.yBlocks; y++)
				{
					if (currentGrid.GetEnemy(x, y) != null)
					{
						EnemyBase enemy = currentGrid.GetEnemy(x, y);
						if (enemy.GetType() != typeof(IllusionNaga))
						{
							continue;
						}

						//This prevents the bug where the hint not showing up in floor 1
						enemy.Effects.AddEffect(typeof(NoExperienceEffect));
						// Unlike the root grid, nagas here take 9999 damage instead of quiet
						// removal, and NoExperienceEffect is already on them when the damage
						// lands.
						enemy.TakeDamage(9999);
						EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(x, y), UnityEngine.Random.Range(.01f, .5f)));
					}
				}
			}
		}

		base.UseItem();
	}
	#endregion
}
