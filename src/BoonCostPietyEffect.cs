/// <summary>
/// Piety log entry flagged as a boon cost; this constructor uses the generic boon texts and a fixed
/// sprite.
/// </summary>
public class BoonCostPietyEffect : PietyEffectBase
{
public BoonCostPietyEffect(int _pietyNum) : base(_pietyNum)
	{
        ShortDescription = TextManager.getTextManager().GetText("God_PietyLog_Boon");
        Description = TextManager.getTextManager().GetText("God_PietyLog_Boon_Long");
        spriteNum = 52228;
        isBoonCost = true;
	}
    /// <summary>
    /// This overload shows the boon's name as the short text and uses the caller's sprite, while
    /// the long text and the boon-cost flag stay the same.
    /// </summary>
    public BoonCostPietyEffect(int _pietyNum, int _spriteNum, string _boonName) : base(_pietyNum)
    {
        ShortDescription = _boonName;
        Description = TextManager.getTextManager().GetText("God_PietyLog_Boon_Long");
        spriteNum = _spriteNum;
        isBoonCost = true;
    }

}
