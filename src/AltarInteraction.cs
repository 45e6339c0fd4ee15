/*
 * A pickup representing one god's altar on a grid level, registered with that god when
 * constructed. Its sprite number tracks its state: the god's number while inactive, one more while
 * active, and a fixed number once desecrated. Each state change rebuilds the graphic, but only if
 * one already exists. Its pickup event type is UIAddAltarPanel, and CreateInfoPanel builds the
 * AltarInfoPanel used for worship and desecration.
 */
using UnityEngine;

public class AltarInteraction : PickupBase 
{
    public GodBase god;
    public bool isDesecrated;
    public bool isActive;

    public AltarInteraction(GridLevel _parentLevel, GodBase _god) : base(_parentLevel)
    {
        god = _god;
        god.AddAltar(this);

        // start off inactive
        spriteNumber = god.SpriteNumber;
        
        pickupEventType = typeof(UIAddAltarPanel);
        depthPriority = 30;
        isDesecrated = false;
        isActive = false;

        Setup();
    }

    public void RefreshSprite()
    {
        // Any existing graphic is killed first. SetupGraphic then builds a new one, which is
        // re-added to the level at the altar's grid cell.
        if (graphic != null)
        {
            Vector3 testPos = graphic.LocalPosition;
            Kill();
        }

        SetupGraphic();
        parentLevel.AddChild(graphic);
        graphic.transform.localPosition = new Vector3(gridX, gridY, 0f);
    }

    protected override void SetupGraphic()
    {
        base.SetupGraphic();

        // The plinth is optional. If the tileset returns none, the altar is drawn alone; otherwise
        // the plinth is attached at a z offset of 0.01.
        SpriteBase altarPlinth = parentLevel.Tileset.GetCustomTile(CustomTileGraphic.AltarPlinth);
        if ( altarPlinth != null )
        {
            graphic.AddChild(altarPlinth);
            altarPlinth.transform.localPosition = new Vector3(0f, 0f, 0.01f);
        }
    }

    public void Activate()
    {
        isActive = true;
        spriteNumber = god.SpriteNumber + 1;
        if (graphic != null)
            RefreshSprite();
    }
    public void Deactivate()
    {
        isActive = false;
        spriteNumber = god.SpriteNumber;
        if (graphic != null)
            RefreshSprite();
    }
    public void Desecrate()
    {
        isDesecrated = true;
        // Desecrating also clears the active flag, so a desecrated altar does not remain active.
        isActive = false;

        spriteNumber = 16384 + 18;
        if (graphic != null)
            RefreshSprite();
    }

    public override string ToString()
    {
        return "Altar: " + god.Name;
    }

    public InfoPanelBase CreateInfoPanel()
    {
        AltarInfoPanel testPanel = AltarInfoPanel.CreateNew(this);
        return testPanel;
    }

    public override void Conceal(GridLevel _parentLevel)
    {
        // Concealing puts a generic altar indicator at the same cell and hides the real graphic.
        scoutIndicator = new GenericAltarIndicator(_parentLevel, gridX, gridY);
        graphic.Visible = false;
    }
}
