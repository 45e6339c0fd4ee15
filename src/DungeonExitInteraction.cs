/// <summary>
/// The stairs out of the dungeon; stepping on them opens the exit panel.
/// </summary>
public class DungeonExitInteraction : PickupBase
{
	public DungeonExitInteraction(GridLevel _parentLevel) : base(_parentLevel)
	{
		// Fallback sprite, used only when the tileset has no stairs-up tile.
		spriteName = "textures/Wall_industrial";
		spriteNumber = 3083;
		pickupEventType = typeof(UIAddDungeonExitPanel);
		depthPriority = 29;
		Setup();
	}

	public override string ToString()
	{
		return "Dungeon exit";
	}

	protected override void SetupGraphic()
	{
		graphic = parentLevel.Tileset.GetCustomTile(CustomTileGraphic.StairsUp);
		if (graphic == null)
		{
			base.SetupGraphic();
		}
	}

	public InfoPanelBase CreateInfoPanel()
	{
		DungeonExitPanel exitPanel = DungeonExitPanel.CreateNew(this);
		return exitPanel;
	}
}
