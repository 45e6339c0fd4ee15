using UnityEngine;

using System.Collections.Generic;

/// <summary>
/// Gives a GridLevel its look. Each cell gets at most one tile per sprite level (Floor, Wall,
/// Effects): of the patterns of that level whose 3x3 mask matches the cell and its neighbours, the
/// one with the most constrained slots, the earlier listed on a tie. Cells outside the grid count
/// as wall. Each cell also rolls 0-255 once; the optional pattern of a level chosen the same way
/// among those whose band holds the roll replaces that level's tile. Tile numbers index the sheet
/// row by row from the bottom.
/// </summary>
public class Tileset
{
    protected string texturePath;
    protected int tilesWide;
    protected int tilesHigh;
    protected SpriteSheet sheet;

    protected List<TilePattern> tilePatterns;
    protected List<TilePattern> optionalTilePatterns;
    protected Dictionary<CustomTileGraphic, int> customTileGraphics;

    protected static readonly SpriteLevel[] tileLevels = new SpriteLevel[] { SpriteLevel.Floor, SpriteLevel.Wall, SpriteLevel.Effects };

    public Tileset(string _texturePath, int _tilesWide, int _tilesHigh)
    {
        texturePath = _texturePath;
        tilesWide = _tilesWide;
        tilesHigh = _tilesHigh;

        tilePatterns = new List<TilePattern>();
        optionalTilePatterns = new List<TilePattern>();
        customTileGraphics = new Dictionary<CustomTileGraphic, int>();
    }

    public string TexturePath
    {
        get { return texturePath; }
    }

    /// <summary>
    /// The sheet is sliced by the two sizes given to the constructor, so the tile size comes from
    /// the texture itself.
    /// </summary>
    protected SpriteSheet Sheet
    {
        get
        {
            if (sheet == null)
            {
                Texture texture = SpriteLoader.GetSpriteLoader().GetTexture(texturePath);
                sheet = new SpriteSheet(texturePath, tilesWide, tilesHigh, (float)texture.width / tilesWide, (float)texture.height / tilesHigh, new Vector4(0f, 0f, 0f, 0f));
            }
            return sheet;
        }
    }

    public SpriteBase CreateTile(int _tileNumber)
    {
        return Sheet.GetSprite(_tileNumber, 1f, 1f);
    }

    /// <summary>
    /// Returns a new sprite each call, or null when this tileset has no such graphic.
    /// </summary>
    public SpriteBase GetCustomTile(CustomTileGraphic _graphic)
    {
        if (!customTileGraphics.ContainsKey(_graphic))
            return null;

        return CreateTile(customTileGraphics[_graphic]);
    }

    /// <summary>
    /// Draws every cell of the level and makes this the level's tileset.
    /// </summary>
    public void ApplyTo(GridLevel _level)
    {
        _level.Tileset = this;

        for (int x = 0; x < _level.xBlocks; x++)
        {
            for (int y = 0; y < _level.yBlocks; y++)
            {
                ApplyToBlock(_level, x, y, Random.Range(0, 256));
            }
        }
    }

    /// <summary>
    /// Redraws only the cells marked Dirty and clears the mark. Optional tiles are kept where they
    /// still match but none are added. Returns how many walls were destroyed.
    /// </summary>
    public int ReApplyTo(GridLevel _level)
    {
        int destroyed = 0;

        for (int x = 0; x < _level.xBlocks; x++)
        {
            for (int y = 0; y < _level.yBlocks; y++)
            {
                if ((_level.terrain[x, y].Flags & GridFlags.Dirty) == 0)
                    continue;

                bool hadWall = _level.terrain[x, y].GetSprites(SpriteLevel.Wall).Count > 0;

                ApplyToBlock(_level, x, y, -1);

                if (hadWall && _level.terrain[x, y].GetSprites(SpriteLevel.Wall).Count == 0)
                    destroyed++;
            }
        }

        return destroyed;
    }

    protected void ApplyToBlock(GridLevel _level, int _x, int _y, int _roll)
    {
        GridBlock block = _level.terrain[_x, _y];
        GridFlags[] neighbourhood = GetNeighbourhood(_level, _x, _y);

        List<AppliedPattern> previous = block.appliedPatterns;
        List<AppliedPattern> applied = new List<AppliedPattern>();

        foreach (SpriteLevel spriteLevel in tileLevels)
        {
            AppliedPattern? before = null;
            foreach (AppliedPattern p in previous)
            {
                if (p.pattern.Level == spriteLevel)
                    before = p;
            }

            TilePattern chosen = null;
            foreach (TilePattern pattern in tilePatterns)
            {
                if (pattern.Level == spriteLevel && pattern.Matches(neighbourhood) && (chosen == null || pattern.ConstrainedSlots > chosen.ConstrainedSlots))
                    chosen = pattern;
            }

            // A re-applied cell keeps its optional tile while it still fits.
            if (_roll < 0)
            {
                if (before.HasValue && optionalTilePatterns.Contains(before.Value.pattern) && before.Value.pattern.Matches(neighbourhood))
                    chosen = before.Value.pattern;
            }
            else
            {
                TilePattern optional = null;
                foreach (TilePattern pattern in optionalTilePatterns)
                {
                    if (pattern.Level == spriteLevel && pattern.InRange(_roll) && pattern.Matches(neighbourhood) && (optional == null || pattern.ConstrainedSlots > optional.ConstrainedSlots))
                        optional = pattern;
                }
                chosen = optional ?? chosen;
            }

            if (chosen == null)
                continue;

            // The same pattern keeps the same variant, so a redraw does not reshuffle tiles.
            if (before.HasValue && before.Value.pattern == chosen)
                applied.Add(before.Value);
            else
                applied.Add(new AppliedPattern(chosen.GetRandomTile(), chosen));
        }

        block.ClearSprites();
        block.appliedPatterns = applied;

        GridFlags flags = block.Flags & ~GridFlags.Dirty;

        foreach (AppliedPattern p in applied)
        {
            SpriteBase sprite;
            // A petrified enemy stands in for the wall tile.
            if (p.pattern.Level == SpriteLevel.Wall && block.PetrifiedSpriteNumber >= 0)
                sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(block.PetrifiedSpriteNumber, 1f, 1f);
            else
                sprite = CreateTile(p.tileNumber);

            block.AddSprite(sprite, p.pattern.Level);

            // Walls stay hidden until their cell is scouted, as GridBlock.Scout expects.
            if (p.pattern.Level == SpriteLevel.Wall && block.RevealLevel == 0)
                sprite.Visible = false;

            if (p.pattern.SetEffectFlag)
                flags |= GridFlags.Effect;
        }

        block.Flags = flags;
    }

    /// <summary>
    /// The flags of the cell and its eight neighbours in SetFlagPattern order: the row above
    /// (y + 1) first, left to right.
    /// </summary>
    protected GridFlags[] GetNeighbourhood(GridLevel _level, int _x, int _y)
    {
        GridFlags[] result = new GridFlags[9];
        int i = 0;
        for (int dy = 1; dy >= -1; dy--)
        {
            for (int dx = -1; dx <= 1; dx++)
            {
                if (_level.InBounds(_x + dx, _y + dy))
                    result[i] = _level.terrain[_x + dx, _y + dy].Flags;
                else
                    result[i] = GridFlags.Destructible;
                i++;
            }
        }
        return result;
    }
}
