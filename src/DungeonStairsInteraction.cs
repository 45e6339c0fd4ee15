/// <summary>
/// A pickup linking a cell to a destination level and position; activating it fires
/// UIAddDungeonStairsPanel, and CreateInfoPanel builds the panel offering the trip. Its tile comes
/// from the level's tileset by stairGraphic, with the base graphic as fallback. A secret one
/// announces itself the first time it is shown outside loading.
/// </summary>
public class DungeonStairsInteraction : PickupBase
{

	public CustomTileGraphic stairGraphic;
	public GridLevel destination;
	public GridPos destPos;
	public bool isSecret;

	/// <summary>
	/// Defaults to the StairsDown graphic.
	/// </summary>
	public DungeonStairsInteraction(GridLevel _parentLevel, GridLevel _destination, GridPos _destPos) : base(_parentLevel)
    {

		destination = _destination;
		destPos = _destPos;
        stairGraphic = CustomTileGraphic.StairsDown;
		spriteName = "textures/Wall_library";
		spriteNumber = 3084;
		//Event you want to fire when this pickup is activated
		pickupEventType = typeof(UIAddDungeonStairsPanel);
        depthPriority = 30;
        isSecret = false;

        Setup();
	}


	public DungeonStairsInteraction(GridLevel _parentLevel, GridLevel _destination, GridPos _destPos, CustomTileGraphic _stairGraphic ) : base(_parentLevel)
    {

		destination = _destination;
		destPos = _destPos;
        stairGraphic = _stairGraphic;
		spriteName = "textures/Wall_library";
		spriteNumber = 3084;
		//Event you want to fire when this pickup is activated
		pickupEventType = typeof(UIAddDungeonStairsPanel);
        depthPriority = 30;
        isSecret = false;

        Setup();
    }

	public override string ToString()
    {
		return "Stairs";
	}

	public override void Show(GridLevel _parentLevel)
    {
		base.Show(_parentLevel);
		// The secret is cleared on the first show outside loading even when the player is dead;
		// the reveal animation and sound are queued only while health is above zero.
		if (isSecret && !InfoCarrier.GetInfoCarrier().IsLoading)
        {
			isSecret = false;
            if (GameManager.player.Health > 0)
            {
                EventManager.AddEvent(new AnimSecretRevealEvent(new GridPos(gridX, gridY),_parentLevel, 0f));
                EventManager.AddEvent(new AudioSecretEvent(0f));
            }
        }
	}

    protected override void SetupGraphic()
    {
        graphic = parentLevel.Tileset.GetCustomTile(stairGraphic);
		if (graphic == null)
        {
			base.SetupGraphic();
		}
    }

    /// <summary>
    /// Same lookup as SetupGraphic, exposed publicly so the graphic can be reapplied.
    /// </summary>
    public void RestoreGraphic()
    {
		graphic = parentLevel.Tileset.GetCustomTile(stairGraphic);
		if (graphic == null)
		{
			base.SetupGraphic();
		}
	}

    public InfoPanelBase CreateInfoPanel()
    {
		DungeonStairsPanel stairsPanel = DungeonStairsPanel.CreateNew(this);
        return stairsPanel;
    }




}
