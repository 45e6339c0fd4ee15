/*
 * Turns a sprite index on a texture laid out as a grid of cells into a pixel rectangle, then
 * either asks the sprite loader for a new sprite or rewrites the UVs of an existing one. Both
 * GetSprite overloads, ChangeSpriteTo and GetUVInfo pass the sheet's stored column count, cell
 * size, gutter and origin to the static CalcUVInfo. The rectangle comes back as a Vector4 holding
 * min x, min y, max x and max y in pixels. ChangeSpriteTo divides that rectangle by the sprite's
 * texture size to get 0..1 UVs.
 */
using System;
using UnityEngine;

public class SpriteSheet
{
    protected int numSprites;
    protected int width;
    protected int height;
    protected float spriteWidth;
    protected float spriteHeight;
    protected String textureName;

    /// <summary>
    /// Padding around each cell: x is added on the min-x side and z is removed from the max-x side;
    /// y and w do the same on the min-y and max-y sides.
    /// </summary>
    protected Vector4 guttering;
    protected Vector2 origin;

    public SpriteSheet(String _textureName, int _width, int _height, float _spriteWidth, float _spriteHeight, Vector4 _guttering)
    {
        textureName = _textureName;
        width = _width;
        height = _height;
        // width is the column count that CalcUVInfo uses to split an index into column and row,
        // and height is the row count; this product is the only place height is used.
        numSprites = width * height;
        spriteWidth = _spriteWidth;
        spriteHeight = _spriteHeight;
        guttering = _guttering;
        // With no origin given, the grid starts at pixel (0,0).
        origin = new Vector2();
    }

    public SpriteSheet(String _textureName, int _width, int _height, float _spriteWidth, float _spriteHeight, Vector4 _guttering, Vector2 _origin)
    {
        textureName = _textureName;
        width = _width;
        height = _height;
        numSprites = width * height;
        spriteWidth = _spriteWidth;
        spriteHeight = _spriteHeight;
        guttering = _guttering;
        origin = _origin;
    }

    public String TextureName { get { return textureName; } }

    public SpriteBase GetSprite(int _spriteNumber, float _spriteInGameWidth, float _spriteInGameHeight)
    {
        return GetSprite(_spriteNumber, _spriteInGameWidth, _spriteInGameHeight, 0);
    }

    public SpriteBase GetSprite(int _spriteNumber, float _spriteInGameWidth, float _spriteInGameHeight, float _hueShift)
    {
        Vector4 uvInfo = CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);
        return SpriteLoader.GetSpriteLoader().CreateSprite(textureName, uvInfo, _spriteInGameWidth, _spriteInGameHeight, _hueShift);
    }

    public void ChangeSpriteTo(SpriteBase _sprite, int _spriteNumber)
    {
        Vector4 uvInfo = CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);
        Vector2[] uvs = new Vector2[4];
        // The corners go in the order (min x, min y), (max x, min y), (min x, max y), (max x, max
        // y); dividing by the texture size turns pixel edges into normalized UV coordinates.
        uvs[0] = new Vector2(uvInfo.x / (_sprite.textureWidth), uvInfo.y / (_sprite.textureHeight));
        uvs[1] = new Vector2(uvInfo.z / (_sprite.textureWidth), uvInfo.y / (_sprite.textureHeight));
        uvs[2] = new Vector2(uvInfo.x / (_sprite.textureWidth), uvInfo.w / (_sprite.textureHeight));
        uvs[3] = new Vector2(uvInfo.z / (_sprite.textureWidth), uvInfo.w / (_sprite.textureHeight));
        _sprite.SetUVs(uvs);
    }

    public Vector4 GetUVInfo(int _spriteNumber)
    {
        return CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);
    }

    public static Vector4 CalcUVInfo(int _spriteNumber, int _width, float _spriteWidth, float _spriteHeight, Vector4 _guttering, Vector2 _origin)
    {
        Vector4 result;
        //Normal width based calculation
        float x2 = _spriteNumber % _width;
        // The integer division runs before the value is stored as a float, so the row is
        // truncated: 7 / 4 gives 1, not 1.75.
        float yd = _spriteNumber / _width;
        float fullgutterspriteWidth = _spriteWidth + _guttering.x + _guttering.z;
        float fullgutterspriteHeight = _spriteHeight + _guttering.y + _guttering.w;
        result = new Vector4(
                x2 * fullgutterspriteWidth + _guttering.x + _origin.x,
                yd * fullgutterspriteHeight + _guttering.y + _origin.y,
                (x2 + 1) * fullgutterspriteWidth - _guttering.z + _origin.x,
                (yd + 1) * fullgutterspriteHeight - _guttering.w + _origin.y);
        return result;
    }
}
