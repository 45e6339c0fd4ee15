/// <summary>
/// Data holder for accolades. Subclasses fill the protected name, description, graphic, score,
/// sprite number and flag fields, and callers read them through getters; only Score can also be set
/// from outside.
/// </summary>
public class AccoladeBase
{
    protected string name;

    protected string description;

    protected SpriteBase graphic;

    protected int score;
    protected int spriteNumber;

    protected AccoladesEnum flagEnum;

    public AccoladeBase()
    {
        // Default sprite number, which a subclass may overwrite before GetSprite is called.
        this.spriteNumber = 9224;
    }

    public string Name
    {
        get
        {
            return this.name;
        }
    }

    public string Description
    {
        get
        {
            return this.description;
        }
    }

    public SpriteBase Graphic
    {
        get
        {
            return this.graphic;
        }
    }

    public int Score
    {
        get
        {
            return this.score;
        }
        set
        {
            this.score = value;
        }
    }

    public AccoladesEnum FlagEnum
    {
        get
        {
            return this.flagEnum;
        }
    }

    /// <summary>
    /// Asks the sprite loader for the current spriteNumber at scale 1 by 1 on each call,
    /// independent of the graphic field.
    /// </summary>
    public SpriteBase GetSprite()
    {
        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.spriteNumber, 1f, 1f);
    }
}
