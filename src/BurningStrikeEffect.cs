/// <summary>
/// Status effect with fixed localized long and short texts, a sprite index and border style 1;
/// unlike BurningEffect it keeps no stack counter.
/// </summary>
public class BurningStrikeEffect : AppliedEffect
{
    public BurningStrikeEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BurningStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BurningStrikeEffect");
        spriteNum = 47130;

        borderStyle = 1;
    }
}
