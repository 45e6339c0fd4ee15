/// <summary>
/// Mystera Annur's boon: glyph mana costs are pulled toward 5 (PlayerObject.CalcManaCost).
/// </summary>
public class MysticBalanceEffect : AppliedEffect
{
    public MysticBalanceEffect(EffectManager _effectManager) : base(_effectManager)
    {

        Description = TextManager.getTextManager().GetText("EffectDescription_MysticBalanceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MysticBalanceEffect");

        spriteNum = 47222;
        borderStyle = 1;
    }
}
