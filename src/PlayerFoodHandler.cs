/*
 * Runs a hunger system on RationItem charges. Each enemy death without NoExperienceEffect queues a
 * ration with 9 charges. Each regenerating reveal, and each blood-power glyph cast, spends one
 * charge. With none left the player starves: they take damage equal to their level and lose one
 * mana, and a reveal also loses its regeneration. The starvedThisFrame flag limits the corrosion
 * animation and the reset event to once per frame, and ResetStarvationEvent, queued for the next
 * frame, clears it.
 */
using UnityEngine;

public class PlayerFoodHandler : GameEventHandler
{
	/// <summary>
	/// Set on the first starvation in a frame so that later starvations in the same frame queue no
	/// more animations or resets.
	/// </summary>
	protected bool starvedThisFrame;

	public PlayerFoodHandler() : base(4)
	{
		this.typeList.Add(typeof(RevealEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(ResetStarvationEvent));
		this.typeList.Add(typeof(BloodPowerGlyphCastEvent));
		this.starvedThisFrame = false;
	}

	public virtual void ProcessGameEvent(ResetStarvationEvent _event)
	{
		this.starvedThisFrame = false;
		// If starvation left health at 0, it is raised to 1 and then lowered by TakeDamage(1), so
		// the drop to zero passes through TakeDamage.
		if (GameManager.player.Health == 0)
		{
			GameManager.player.Health = 1;
			GameManager.player.TakeDamage(1);
		}
	}

	public virtual void ProcessGameEvent(BloodPowerGlyphCastEvent _event)
	{
		InventoryItem inventoryItem = GameManager.player.Inventory.GetItemByType(typeof(RationItem));
		// With no ration in the inventory, a zero-charge placeholder is made and never added, so
		// the code below falls through to starvation.
		if (inventoryItem == null)
		{
			inventoryItem = new RationItem();
			inventoryItem.Charges = 0;
		}
		if (inventoryItem.Charges > 0)
		{
			inventoryItem.Charges--;
			// Spending the last charge queues the item's removal; for example, 1 charge becomes 0
			// and the ration is removed.
			if (inventoryItem.Charges <= 0)
			{
				EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, inventoryItem));
			}
			return;
		}
		if (GameManager.player.Health > 0)
		{
			GameManager.player.TakeDamage(GameManager.player.Level);
		}
		if (GameManager.player.Mana > 0)
		{
			GameManager.player.Mana--;
		}
		if (!this.starvedThisFrame)
		{
			this.starvedThisFrame = true;
			EventManager.AddNextFrameEvent(new ResetStarvationEvent());
			EventManager.AddEvent(new AnimCorrosionEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));
		}
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		InventoryItem inventoryItem = GameManager.player.Inventory.GetItemByType(typeof(RationItem));
		if (inventoryItem == null)
		{
			inventoryItem = new RationItem();
			inventoryItem.Charges = 0;
		}
		if (_event.regenPlayer)
		{
			if (inventoryItem.Charges > 0)
			{
				inventoryItem.Charges--;
				if (inventoryItem.Charges <= 0)
				{
					EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, inventoryItem));
				}
				return;
			}
			// Clears regenPlayer on the shared event, a flag that PlayerHealthRegenHandler also
			// checks on RevealEvent.
			_event.regenPlayer = false;
			if (GameManager.player.Health > 0)
			{
				GameManager.player.TakeDamage(GameManager.player.Level);
			}
			if (GameManager.player.Mana > 0)
			{
				GameManager.player.Mana--;
			}
			if (!this.starvedThisFrame)
			{
				this.starvedThisFrame = true;
				EventManager.AddNextFrameEvent(new ResetStarvationEvent());
				EventManager.AddEvent(new AnimCorrosionEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));
			}
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Enemies carrying NoExperienceEffect give no ration.
		if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			InventoryItem inventoryItem = new RationItem();
			inventoryItem.Charges = 9;
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, inventoryItem));
		}
	}
}
