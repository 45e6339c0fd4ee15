/// <summary>
/// DungeonBossExitInteraction
/// Used for the exit up stairs of a dungeon boss level
/// </summary>
public class DungeonBossExitInteraction : PickupBase
{
    /// <summary>
    /// Setup is called only after the sprite, pickup event type and depth priority are assigned.
    /// </summary>
    public DungeonBossExitInteraction(GridLevel _parentLevel) : base(_parentLevel)
    {
        spriteName = "textures/Wall_industrial";
        spriteNumber = 3083;
        pickupEventType = typeof(UIAddDungeonBossExitPanel);
        depthPriority = 29;
        Setup();
    }

    public override string ToString()
    {
        return "Dungeon exit";
    }

    protected override void SetupGraphic()
    {
        // Prefers the tileset's stairs-up tile; when the tileset returns null, it falls back to
        // the base graphic setup.
        graphic = parentLevel.Tileset.GetCustomTile(CustomTileGraphic.StairsUp);
        if (graphic == null)
        {
            base.SetupGraphic();
        }
    }

    /// <summary>
    /// Builds a new exit panel bound to this pickup on each call, returned as the general
    /// info-panel type.
    /// </summary>
    public InfoPanelBase CreateInfoPanel()
    {
        DungeonExitPanel exitPanel = DungeonExitPanel.CreateNew(this);
        return exitPanel;
    }

}

/// <summary>
/// Passes level and position straight to the base spawn event and adds no behaviour of its own.
/// </summary>
public class DungeonBossExitSpawnEvent : SpawnPickupEventBase
{
    public DungeonBossExitSpawnEvent(GridLevel _parentLevel, GridPos _position) : base(_parentLevel, _position) { }
}
