/*
 * Base class for objects on a grid level: it builds a sprite, places it in a level, hides or shows
 * it and destroys it. Subclass constructors set spriteNumber or spriteName and then call Setup to
 * build the graphic. PlaceInGrid has to come after that, because it parents and positions the
 * graphic and registers the pickup with the level before it records the cell. Conceal creates its
 * indicator at the recorded cell, so it belongs after placement.
 */
using System;
using UnityEngine;

public class PickupBase
{
	protected string spriteName;

	protected int spriteNumber;

	protected SpriteBase graphic;

	protected GenericPickupIndicator scoutIndicator;

	protected GridLevel parentLevel;

	/// <summary>
	/// Event type that PickupHandler builds by reflection when a pickup's cell is processed; null
	/// means nothing is queued.
	/// </summary>
	public Type pickupEventType;

	/// <summary>
	/// Sort key used by PickupComparer.
	/// </summary>
	public int depthPriority;

	public int gridX;

	public int gridY;

	public SpriteBase Graphic
	{
		get
		{
			return graphic;
		}
		set
		{
			graphic = value;
		}
	}

	public GridLevel ParentLevel
	{
		get
		{
			return parentLevel;
		}
	}

	public int SpriteNum
	{
		get
		{
			return spriteNumber;
		}
		set
		{
			spriteNumber = value;
		}
	}

	public PickupBase()
	{
	}

	public PickupBase(GridLevel _parentLevel)
	{
		parentLevel = _parentLevel;
	}

	public virtual void Conceal(GridLevel _parentLevel)
	{
		scoutIndicator = new GenericPickupIndicator(_parentLevel, gridX, gridY);
		graphic.Visible = false;
	}

	public virtual void Show(GridLevel _parentLevel)
	{
		graphic.Visible = true;
	}

	protected void Setup()
	{
		SetupGraphic();
	}

	protected virtual void SetupGraphic()
	{
		// A positive number selects a numbered sprite; zero or below falls back to a 30 by 30
		// sprite built from spriteName.
		if (spriteNumber > 0)
		{
			graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
			return;
		}
		graphic = SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, 30, 30, 1f, 1f);
	}

	public virtual void PlaceInGrid(GridLevel _parentLevel, int _gridX, int _gridY)
	{
		_parentLevel.AddChild(graphic);
		graphic.transform.localPosition = new Vector3(_gridX, _gridY, 0f);
		_parentLevel.PlacePickup(_gridX, _gridY, this);
		parentLevel = _parentLevel;
		gridX = _gridX;
		gridY = _gridY;
	}

	public void Kill()
	{
		// The null check makes a second call do nothing.
		if (graphic != null)
		{
			graphic.Destroy();
			graphic = null;
		}
	}
}
