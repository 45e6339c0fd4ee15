/// <summary>
/// Grid pickup that wraps an inventory item. The item supplies the pickup's name and sprite, and
/// the pickup opens an info panel when stepped on. The item must be assigned before Setup, because
/// the overridden SetupGraphic builds the sprite from it.
/// </summary>
public class PickupInteraction : PickupBase
{
	public string itemName;

	public InventoryItem item;

	public PickupInteraction(InventoryItem _item)
	{
		item = _item;
		itemName = item.Name;
		spriteName = item.DroppedSpriteName;
		pickupEventType = typeof(UIAddPickupPanel);
		// Sort key read by PickupComparer.
		depthPriority = 30;
		Setup();
	}

	public override void Conceal(GridLevel _parentLevel)
	{
		if (item != null)
		{
			// Only items whose direct base type is GlyphItem get the glyph indicator; deeper
			// subclasses get the generic one.
			if (item.GetType().BaseType == typeof(GlyphItem))
			{
				scoutIndicator = new GenericGlyphIndicator(_parentLevel, gridX, gridY);
			}
			else
			{
				scoutIndicator = new GenericPickupIndicator(_parentLevel, gridX, gridY);
			}
		}
		else
		{
			scoutIndicator = new GenericPickupIndicator(_parentLevel, gridX, gridY);
		}
		graphic.Visible = false;
	}

	public override string ToString()
	{
		return "Pickup : " + item.Name;
	}

	protected override void SetupGraphic()
	{
		// Replaces the base sprite lookup, so spriteName and spriteNumber do not affect the
		// graphic.
		graphic = item.CreateSprite(1f, 1f);
	}

	public InfoPanelBase CreateInfoPanel()
	{
		bool flag = false;
		if (InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeonLiveFire))
		{
			flag = true;
		}
		InfoPanelBase result = PickupInfoPanel.CreateNew(this);
		// In the live-fire tutorial dungeon, the pick-up button glows.
		if (flag)
		{
			((PickupInfoPanel)result).MainButton.SetGlow(_glow: true);
		}
		return result;
	}
}
