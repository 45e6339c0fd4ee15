/// <summary>
/// An explorer guild preparation slot with localized list text and tooltip, a cost of 20, a
/// percentIncrease of 50 and a fixed sprite.
/// </summary>
public class ViciousToken : OccupiedSlot
{
    public ViciousToken()
    {
        listText = TextManager.getTextManager().GetText("ExplorerGuild_PrepName_ViciousToken");
        toolTip = TextManager.getTextManager().GetText("ExplorerGuild_PrepDesc_ViciousToken");

        cost = 20;
    }

    public float percentIncrease = 50f;

    public override int GetSpriteNumber()
    {
        return 46083;
    }

}
