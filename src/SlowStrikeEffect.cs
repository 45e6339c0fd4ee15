/// <summary>
/// Applied effect that only sets its localised descriptions, sprite number and border style, with
/// no overridden behaviour.
/// </summary>
public class SlowStrikeEffect : AppliedEffect
{
    public SlowStrikeEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SlowStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SlowStrikeEffect");

        spriteNum = 47166;
        borderStyle = 1;
    }
}
