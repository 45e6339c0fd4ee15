using UnityEngine;

using System.Collections.Generic;

/// <summary>
/// One tile rule of a Tileset: a 3x3 mask of GridFlags around a cell, the sprite level it draws on
/// and the tiles it picks from. Optional patterns also carry the band (minLength..maxLength) of the
/// cell's 0-255 roll in which they apply; -1 means no band.
/// </summary>
public class TilePattern
{
    protected Tileset owner;
    protected SpriteLevel level;
    protected int minLength;
    protected int maxLength;
    protected List<int> tiles;
    protected GridFlags[] flagPattern;
    protected int constrainedSlots;
    protected bool setEffectFlag;

    public TilePattern(Tileset _owner, SpriteLevel _level, int minLength = -1, int maxLength = -1)
    {
        owner = _owner;
        level = _level;
        this.minLength = minLength;
        this.maxLength = maxLength;
        tiles = new List<int>();
        flagPattern = new GridFlags[9];
        setEffectFlag = false;
    }

    public Tileset Owner
    {
        get { return owner; }
    }

    public SpriteLevel Level
    {
        get { return level; }
    }

    public int MinLength
    {
        get { return minLength; }
    }

    public int MaxLength
    {
        get { return maxLength; }
    }

    /// <summary>
    /// When set, a cell drawn by this pattern gets the Effect flag, which marks it as decorated.
    /// </summary>
    public bool SetEffectFlag
    {
        get { return setEffectFlag; }
        set { setEffectFlag = value; }
    }

    public List<int> Tiles
    {
        get { return tiles; }
    }

    /// <summary>
    /// A tile listed more than once is picked that much more often.
    /// </summary>
    public void AddTile(int _tileNumber)
    {
        tiles.Add(_tileNumber);
    }

    /// <summary>
    /// The nine masks are the 3x3 neighbourhood read row by row: the first row is the row above
    /// the cell, the fifth mask is the cell itself.
    /// </summary>
    public void SetFlagPattern(GridFlags _topLeft, GridFlags _top, GridFlags _topRight,
                               GridFlags _left, GridFlags _centre, GridFlags _right,
                               GridFlags _bottomLeft, GridFlags _bottom, GridFlags _bottomRight)
    {
        flagPattern[0] = _topLeft;
        flagPattern[1] = _top;
        flagPattern[2] = _topRight;
        flagPattern[3] = _left;
        flagPattern[4] = _centre;
        flagPattern[5] = _right;
        flagPattern[6] = _bottomLeft;
        flagPattern[7] = _bottom;
        flagPattern[8] = _bottomRight;
        constrainedSlots = System.Array.FindAll(flagPattern, mask => mask != GridFlags.None && mask != GridFlags.All).Length;
    }

    /// <summary>
    /// How many of the nine masks ask something of their cell; None and exactly All ask nothing.
    /// Counted once when the masks are set, as every cell of a level compares it.
    /// </summary>
    public int ConstrainedSlots
    {
        get { return constrainedSlots; }
    }

    public bool InRange(int _roll)
    {
        return minLength <= _roll && _roll <= maxLength;
    }

    /// <summary>
    /// The neighbourhood is given in the same order as SetFlagPattern.
    /// </summary>
    public bool Matches(GridFlags[] _neighbourhood)
    {
        for (int i = 0; i < 9; i++)
        {
            if (!MaskMatches(flagPattern[i], _neighbourhood[i]))
                return false;
        }
        return true;
    }

    /// <summary>
    /// None asks nothing. The Not* part names flags the cell must lack. The positive part needs at
    /// least one of its flags on the cell, or, with Exact, exactly those flags.
    /// </summary>
    public static bool MaskMatches(GridFlags _mask, GridFlags _flags)
    {
        if (_mask == GridFlags.None)
            return true;

        int positiveFlags = (int)(GridFlags.All | GridFlags.Occupied | GridFlags.Petrified);
        int mask = (int)_mask;
        int flags = (int)_flags;

        int negative = (mask >> (int)GridFlags.NegativeShift) & positiveFlags;
        if ((flags & negative) != 0)
            return false;

        int positive = mask & positiveFlags;
        if (positive == 0)
            return true;

        if ((mask & (int)GridFlags.Exact) != 0)
            return (flags & positiveFlags) == positive;

        return (flags & positive) != 0;
    }

    public int GetRandomTile()
    {
        return tiles[Random.Range(0, tiles.Count)];
    }
}
