/*
 * Base marker for a pickup at a grid cell: drawing happens in the overridable SetupGraphic and
 * removal in Kill, while a GenericPickupIndicatorRevealHandler calls Kill once the cell is
 * revealed. Subclasses change the sprite by overriding SetupGraphic.
 */
using UnityEngine;

public class GenericPickupIndicator 
{

    protected SpriteBase graphic;

    protected int gridPosX;
    protected int gridPosY;
    protected GridLevel parentLevel;

    protected GameEventHandler revealHandler;

    /// <summary>
    /// Leaves every field unset; a subclass using it must set the cell and level, draw and register
    /// the handler itself.
    /// </summary>
    public GenericPickupIndicator()
    {
       
    }

    /// <summary>
    /// The cell and level are stored first because SetupGraphic positions the sprite from them; the
    /// handler is registered last.
    /// </summary>
    public GenericPickupIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
	{
        gridPosX = _gridPosX;
        gridPosY = _gridPosY;
        parentLevel = _parentLevel;
        SetupGraphic(_parentLevel);

        revealHandler = new GenericPickupIndicatorRevealHandler(this);
        EventManager.AddHandler(revealHandler);
	}

    public GridLevel ParentLevel
    {
        get { return parentLevel; }
    }

    public int GridPosX
    {
        get { return gridPosX; }
    }

    public int GridPosY
    {
        get { return gridPosY; }
    }

    /// <summary>
    /// Being virtual and called from the constructor, a subclass override runs here, before that
    /// subclass's own constructor body.
    /// </summary>
    protected virtual void SetupGraphic(GridLevel _parentLevel)
    {
        graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1f, 1f);
        _parentLevel.AddChild(graphic);
        graphic.SetColor(new Color(1f, 1f, 1f, 0.55f));
        graphic.transform.localPosition = new Vector3(gridPosX, gridPosY, -2.2f);
    }

    /// <summary>
    /// Destroys the sprite, then unregisters the handler if one is held, so no further reveal
    /// reaches this marker.
    /// </summary>
    public virtual void Kill()
    {
        graphic.Destroy();
        graphic = null;

        if (revealHandler != null)
        {
            {
                EventManager.RemoveHandler(revealHandler);
                revealHandler = null;
            }
        }
    }
}
