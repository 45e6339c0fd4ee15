/*
 * A pickup indicator drawn with the altar sprite and removed by the shared pickup reveal handler,
 * like its base.
 */
using UnityEngine;

public class GenericAltarIndicator:GenericPickupIndicator 
{
	

    /// <summary>
    /// Chains to the empty base constructor and repeats the base steps here: store the cell and
    /// level, draw, then register a reveal handler.
    /// </summary>
    public GenericAltarIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
	{
        gridPosX = _gridPosX;
        gridPosY = _gridPosY;
        parentLevel = _parentLevel;
        SetupGraphic(_parentLevel);

        revealHandler = new GenericPickupIndicatorRevealHandler(this);
        EventManager.AddHandler(revealHandler);
	}

    protected override void SetupGraphic(GridLevel _parentLevel)
    {
        graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16394, 1f, 1f);
        _parentLevel.AddChild(graphic);
        // Drawn at 55% opacity at the cell's local position with a z of -2.2, like the other
        // indicators.
        graphic.SetColor(new Color(1f, 1f, 1f, 0.55f));
        graphic.transform.localPosition = new Vector3(gridPosX, gridPosY, -2.2f);
    }
}
