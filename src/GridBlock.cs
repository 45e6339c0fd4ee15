/*
 * Models one cell of a dungeon grid: its flag set, its fog-of-war state, the enemy and pickups
 * standing on it, and the sprites it owns, each tagged with a layer. The constructor covers the
 * cell with an opaque black sprite on the Reveal layer. Scout dims that cover to 75% alpha and
 * conceals occupants, Reveal removes it and shows occupants, and Reconceal drops a revealed cell
 * back to the dimmed state. When the cell's level is the current grid, Reveal also queues a fade
 * animation. Every AddSprite call restacks the z of the sprites on that layer. The file also
 * defines the grid click and double-click events.
 */
using UnityEngine;

using System.Collections.Generic;

public class GridBlock
{
    /// <summary>
    /// Only Scout (from 0), Reveal (from 0 or 1) and Reconceal (from 2) change this alongside the
    /// sprites; the RevealLevel setter writes it without touching any sprite.
    /// </summary>
    private int revealLevel;// 0 - not seen / 1 - scouted, but not revealed / 2 - revealed
	private Vector3 position;
    private bool full;
    private GridFlags flags;
    protected GridPos gridPos;
    public List<AppliedPattern> appliedPatterns;
    protected int petrifiedSpriteNumber;

    private SpriteBase revealSquare;
    /// <summary>
    /// Several sprites may share a layer, and their order in this list decides how AddSprite stacks
    /// them in z.
    /// </summary>
    private List<KeyValuePair<SpriteLevel, SpriteBase>> sprites;
    private EnemyBase enemy;
    private List<PickupBase> items;
    private GridLevel parentLevel;

    private int placementLevel = -1; // To expand DungeonGenerator for generation purposes, we need to keep track of this
	
	public GridBlock(GridLevel _parentLevel, Vector3 _position)
	{
        parentLevel = _parentLevel;
        full = false;
        // The z is forced to -2 whatever is passed, and the grid coordinate is the truncated x and
        // y; e.g. (3.7, 2.2, 5) gives position (3.7, 2.2, -2) and GridPos (3, 2).
        position = new Vector3(_position.x, _position.y, -2);
        gridPos = new GridPos((int)_position.x, (int)_position.y);
		revealLevel = 0;
        items = new List<PickupBase>();
        sprites = new List<KeyValuePair<SpriteLevel, SpriteBase>>();

        // This must come after parentLevel and sprites are assigned, because AddSprite appends to
        // the list and parents the cover sprite to the level.
        HideCompletely();

        flags = GridFlags.None;
        this.appliedPatterns = new List<AppliedPattern>();
        this.petrifiedSpriteNumber = -1;
	}

    public GridPos GridPos
    {
        get { return gridPos; }
        set { gridPos = value; }
    }

    public GridFlags Flags
    {
        get { return flags; }
        set { flags = value; }
    }

    public bool IsDestructible
    {
        get { return (flags & GridFlags.Destructible) > 0; }
        set
        {
            if (value)
                flags |= GridFlags.Destructible;
            else
                flags &= ~GridFlags.Destructible;
        }
    }

    public bool IsPetrified
    {
        get { return (flags & GridFlags.Petrified) > 0; }
        set
        {
            if (value)
                flags |= GridFlags.Petrified;
            else
                flags &= ~GridFlags.Petrified;
        }
    }

    public int PetrifiedSpriteNumber
    {
        get { return petrifiedSpriteNumber; }
        set { petrifiedSpriteNumber = value; }
    }

    public bool IsPassable
    {
        get { return (flags & GridFlags.Passable) > 0; }
        set
        {
            if (value)
                flags |= GridFlags.Passable;
            else
                flags &= ~GridFlags.Passable;
        }
    }

    public bool IsFlyable
    {
        get { return (flags & GridFlags.Flyable) > 0; }
        set
        {
            if (value)
                flags |= GridFlags.Flyable;
            else
                flags &= ~GridFlags.Flyable;
        }
    }

    /// <summary>
    /// A cell counts as a wall when it is Destructible or Petrified; the Passable bit plays no part
    /// here.
    /// </summary>
    public bool IsWall { get { return (flags & (GridFlags.Destructible | GridFlags.Petrified)) > 0; } }

    public int PlacementLevel { get { return placementLevel; } set { placementLevel = value; } }

	public int RevealLevel
	{
		get { return revealLevel; }
		set { revealLevel = value; }
	}

    public Vector3 Position
    {
        get { return position; }
        set { position = value; }
    }

    /// <summary>
    /// Full is true when the cell is Occupied or not Passable, so a wall reads as full without an
    /// occupant. The setter only toggles Occupied, so setting false on an impassable cell still
    /// leaves Full true.
    /// </summary>
    public bool Full
    {
        get
        {
            if ((flags & GridFlags.Occupied) > 0) return true;
            if ((flags & GridFlags.Passable) == 0) return true;
            return false;
        }
        set
        {
            if (value)
                flags |= GridFlags.Occupied;
            else
                flags &= ~GridFlags.Occupied;
        }
    }

    /// <summary>
    /// Assigning an enemy here leaves the Occupied flag alone; GridLevel.PlaceEnemy and RemoveEnemy
    /// set and clear that flag alongside.
    /// </summary>
    public EnemyBase Enemy 
    { 
        get { return enemy; }
        set
        {
            enemy = value;

            if (value == null)
                full = false;
            else
                full = true;
        }
    }

    public List<PickupBase> Items
    {
        get { return items; }
        set
        {
            items = value;

            // The value must be non-null, since its Count is read right after assignment.
            if (value.Count <= 0)
                full = false;
            else
                full = true;
        }
    }

    /// <summary>
    /// Destroys any existing Reveal-layer sprites before adding a fresh opaque black 1x1 cover, so
    /// calling this twice leaves one cover, not two.
    /// </summary>
    protected void HideCompletely()
    {
        RemoveSprite(SpriteLevel.Reveal);
        revealSquare = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1, false);
        revealSquare.SetColor(Color.black);
        AddSprite(revealSquare, SpriteLevel.Reveal);
    }

    public void Reveal()
    {
        // Once revealLevel reaches 2 this does nothing, so repeated reveals are harmless.
        if (revealLevel < 2)
        {

            //if I have a reveal sprite that can be animated away, animate it away - then make regular sprite invisible
            List<SpriteBase> s = GetSprites(SpriteLevel.Reveal);
            // The fade plays on a new sprite placed half a block off the old cover, and the old
            // cover is destroyed just below. A cell whose level is not the current grid skips the
            // animation and simply loses its cover.
            if (s.Count > 0 && GameManager.gridManager != null && this.parentLevel == GameManager.gridManager.CurrentGrid)
            {
                SpriteBase spr = s[0];

                revealSquare = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1, false, true);
                revealSquare.SetColor(Color.black);
                revealSquare.transform.position = spr.transform.position + new Vector3(0.5f, 0.5f, 0);

                EventManager.AddEvent(new AnimRevealEvent(gridPos, revealSquare, 0f));
            }
            RemoveSprite(SpriteLevel.Reveal);

            if (Enemy != null)
            {
                Enemy.Show();

                // Each effect for which ShowCodex returns true queues a codex entry event keyed by
                // the effect type's name.
                foreach (System.Type effType in Enemy.Effects.GetEffectTypeList())
                {
                    if (Enemy.Effects.ShowCodex(effType))
                    {
                        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(effType.ToString()));
                    }
                }
            }

            foreach (PickupBase p in items)
            {
                p.Show(this.parentLevel);
            }
			revealLevel = 2;
			
			// Walls are made visible here as in Scout, so the terrain shape shows at both reveal
			// levels.
			if (GetSprites(SpriteLevel.Wall).Count > 0)
            {
                foreach (SpriteBase sprite in GetSprites(SpriteLevel.Wall))
                {
                    sprite.Visible = true;
                }
            }
		}
	}

    /// <summary>
    /// Only unseen cells are affected; a revealed cell is left alone, and Reconceal is the way to
    /// dim one again.
    /// </summary>
    public void Scout()
    {
        if (revealLevel == 0)
        {
            List<SpriteBase> s = GetSprites(SpriteLevel.Reveal);
            if (s.Count == 0)
            {
                // Rebuilds the cover if it was removed, then re-reads the list so that s holds the
                // new sprite.
                HideCompletely();

                s = GetSprites(SpriteLevel.Reveal);
            }

            if (s.Count > 0)
            {
                SpriteBase spr = s[0];
                // Alpha 0.75 leaves the terrain faintly visible, unlike the opaque black of an
                // unseen cell.
                spr.SetColor(new Color(0, 0, 0, 0.75f));
            }

            revealLevel = 1;

            if (GetSprites(SpriteLevel.Wall).Count > 0)
            {
                foreach (SpriteBase sprite in GetSprites(SpriteLevel.Wall))
                {
                    sprite.Visible = true;
                }
            }

            // Occupants are hidden, so a scouted cell shows its terrain but no enemy or pickups.
            if (Enemy != null)
            {
                Enemy.Conceal();
            }

            foreach (PickupBase p in items)
            {
                p.Conceal(this.parentLevel);
            }
        }
    }

    // the same as scout, but allows scouted revealations of already revealed
    public void Reconceal()
    {
        // Only revealed cells are affected. It rebuilds the cover that Reveal destroyed, then
        // applies the same dimming, wall visibility and concealment as Scout, ending at level 1.
        if (revealLevel == 2)
        {
            List<SpriteBase> s = GetSprites(SpriteLevel.Reveal);
            if (s.Count == 0)
            {
                HideCompletely();

                s = GetSprites(SpriteLevel.Reveal);
            }

            if (s.Count > 0)
            {
                SpriteBase spr = s[0];
                spr.SetColor(new Color(0, 0, 0, 0.75f));
            }

            revealLevel = 1;

            if (GetSprites(SpriteLevel.Wall).Count > 0)
            {
                foreach (SpriteBase sprite in GetSprites(SpriteLevel.Wall))
                {
                    sprite.Visible = true;
                }
            }

            if (Enemy != null)
            {
                Enemy.Conceal();
            }

            foreach (PickupBase p in items)
            {
                p.Conceal(this.parentLevel);
            }
        }
    }

    /// <summary>
    /// The layer's enum value becomes the z of its first sprite, and later sprites on that layer
    /// step downward from it.
    /// </summary>
    public void AddSprite(SpriteBase _sprite, SpriteLevel _level)
    {
        //first add it
        sprites.Add(new KeyValuePair<SpriteLevel, SpriteBase>(_level, _sprite));

        //add this sprite to the parentLevel
        parentLevel.AddChild(_sprite);

        //then change the layer

        // first - find the layer I assigned it to
        float layerNum = (int)System.Enum.Parse(typeof(SpriteLevel), _level.ToString());

        // now divide by the number of sprites to find the delta z
        float deltaZ = 0.8f / sprites.Count; //0.8 because I want to leave a buffer between layers

        // then do layerNum - i * deltaZ and assign that to the position z on each sprite in that layer
        foreach (KeyValuePair<SpriteLevel, SpriteBase> pair in sprites)
        {
            // deltaZ divides 0.8 by the count of all sprites, not only this layer's, so the
            // spacing shrinks as the cell gains sprites on any layer. E.g. with three sprites in
            // total, two of them on layer value 2, deltaZ is about 0.267, giving z values of 2 and
            // about 1.733.
            if(pair.Key == _level)
            {
                // Every sprite on the layer is snapped back to the cell's x and y, relative to the
                // level it was parented to above.
                pair.Value.transform.localPosition = new Vector3(position.x, position.y, layerNum);
                layerNum -= deltaZ;
            }
        }
    }

    /// <summary>
    /// Returns a new list holding the stored references in insertion order. Editing the list leaves
    /// the cell unchanged, but the sprites themselves are shared.
    /// </summary>
    public List<SpriteBase> GetSprites(SpriteLevel _level)
    {
        List<SpriteBase> results = new List<SpriteBase>();

        foreach (KeyValuePair<SpriteLevel, SpriteBase> pair in sprites)
        {
            if (pair.Key == _level)
                results.Add(pair.Value);
        }

        return results;
    }

    /// <summary>
    /// Each sprite is cloned through SpriteLoader at its own width and height; the clones are not
    /// added to this cell or its level.
    /// </summary>
    public List<SpriteBase> GetSpritesCopy(SpriteLevel _level)
    {
        List<SpriteBase> results = new List<SpriteBase>();

        foreach (KeyValuePair<SpriteLevel, SpriteBase> pair in sprites)
        {
            if (pair.Key == _level)
                results.Add(SpriteLoader.GetSpriteLoader().CloneSprite(pair.Value, pair.Value.Width, pair.Value.Height));
        }

        return results;
    }

    /// <summary>
    /// Removes the sprite from this block's list without destroying it
    /// </summary>
    /// <param name="_currentSprite"></param>
    public void ReleaseSprite(SpriteBase _currentSprite)
    {
        // Decrementing i after RemoveAt keeps the scan from skipping the entry that slides into
        // slot i, so every entry holding this sprite is removed.
        for (int i = 0; i < sprites.Count; i++)
        {
            if(sprites[i].Value == _currentSprite)
            {
                sprites.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Same scan as ReleaseSprite, but each matching entry has Destroy called before it is removed.
    /// </summary>
    public void RemoveSprite(SpriteBase _currentSprite)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i].Value == _currentSprite)
            {
                sprites[i].Value.Destroy();
                sprites.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Removes every entry on the layer; null sprites are dropped without a Destroy call.
    /// </summary>
    public void RemoveSprite(SpriteLevel _currentlevel)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i].Key == _currentlevel)
            {
                if(sprites[i].Value != null)
                    sprites[i].Value.Destroy();
                sprites.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// The Reveal layer is left in place, so fog of war survives clearing the cell's artwork.
    /// </summary>
    public void ClearSprites()
    {
        RemoveSprite(SpriteLevel.Effects);
        RemoveSprite(SpriteLevel.Wall);
        RemoveSprite(SpriteLevel.Floor);
    }

    /// <summary>
    /// Cuts the unit square into axis-aligned rectangles stored as (minX, minY, maxX, maxY) and
    /// attaches a centred blank sprite for each one to _targetSprite.
    /// </summary>
    public void Fracture(SpriteBase _targetSprite, int _pieces)
    {
        List<Vector4> pieces = new List<Vector4>();

        // The split lands between 0.1 and 0.9; e.g. a Range result of 0.3 gives 0.4, so the first
        // two pieces are 0..0.4 and 0.4..1 along the chosen axis.
        float split = Random.Range(0.0f, 0.8f) + 0.1f;
        if(Random.Range(0.0f, 1.0f) < 0.5f)
        {
            pieces.Add(new Vector4(0, 0, split, 1));
            pieces.Add(new Vector4(split, 0, 1, 1));
        }
        else
        {
            pieces.Add(new Vector4(0, 0, 1, split));
            pieces.Add(new Vector4(0, split, 1, 1));
        }

        // The first cut always happens, so at least two pieces come out even when _pieces is below
        // 2.
        while (pieces.Count < _pieces)
        {
            //select the piece with the largest area
            int split_piece = 0;
            // The largest-area piece is cut next; because the test is strict, ties keep the
            // earliest index.
            float largest_areainfo = 0;
            float new_area = 0;

            for(int i = 0; i < pieces.Count; i++)
            {
                new_area = (pieces[i].z - pieces[i].x) * (pieces[i].w - pieces[i].y);

                if(new_area > largest_areainfo)
                {
                    split_piece = i;
                    largest_areainfo = new_area;
                }
            }

            Vector4 fracturePiece = pieces[split_piece];
            pieces.RemoveAt(split_piece);

            //figure out what it's split type should be
            float xDelta = fracturePiece.z - fracturePiece.x;
            float yDelta = fracturePiece.w - fracturePiece.y;

            bool horizontalSplit;
            if(xDelta == yDelta)
            {
                if (Random.Range(0.0f, 1.0f) < 5)
                    horizontalSplit = true;
                else
                    horizontalSplit = false;
            }
            else
            {
                // The longer side is cut, so a piece taller than it is wide gets a cut across its
                // height.
                horizontalSplit = (xDelta < yDelta);
            }

            //split it
            if(horizontalSplit)
            {
                    // The cut falls between 10% and 90% of the piece's height; e.g. for y 0.4..1
                    // (yDelta 0.6) the split is r + 0.06 + 0.4 with r in 0..0.48, so it lies in
                    // 0.46..0.94.
                    split = Random.Range(0.0f, yDelta * 0.8f) + 0.1f * yDelta + fracturePiece.y;

                pieces.Add(new Vector4(fracturePiece.x, fracturePiece.y, fracturePiece.z, split));
                pieces.Add(new Vector4(fracturePiece.x, split, fracturePiece.z, fracturePiece.w));
            }
            else
            {
                    split = Random.Range(0.0f, xDelta * 0.8f) + 0.1f * xDelta + fracturePiece.x;

                pieces.Add(new Vector4(fracturePiece.x, fracturePiece.y, split, fracturePiece.w));
                pieces.Add(new Vector4(split, fracturePiece.y, fracturePiece.z, fracturePiece.w));
            }
        }

        for (int i = 0; i < pieces.Count; i++)
        {
            // Each sprite is sized to its rectangle and centred on it; e.g. (0.4, 0, 1, 1) gives a
            // 0.6 by 1 sprite at local (0.7, 0.5).
            SpriteBase piece = SpriteLoader.GetSpriteLoader().CreateBlankSprite(pieces[i].z - pieces[i].x, pieces[i].w - pieces[i].y, false, true);
            _targetSprite.AddChild(piece);
            piece.transform.localPosition = new Vector3(pieces[i].x + (pieces[i].z - pieces[i].x) / 2, pieces[i].y + (pieces[i].w - pieces[i].y) / 2, 0);
        }
    }
}

public class GridClickEvent : GameEvent
{
    public GridPos mousePos;

    public GridClickEvent(GridPos _mousePos)
    {
        mousePos = _mousePos;
        storeEvent = false;
    }

    /// <summary>
    /// Appends the clicked grid coordinates to the base event text.
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + " Clicked at x: " + mousePos.x + " y: " + mousePos.y;
    }
}

public class GridDoubleClickEvent : GameEvent
{
    public GridPos mousePos;

    public GridDoubleClickEvent(GridPos _mousePos)
    {
        mousePos = _mousePos;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " Double-clicked at x: " + mousePos.x + " y: " + mousePos.y;
    }
} 
