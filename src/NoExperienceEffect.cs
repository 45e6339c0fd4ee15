/// <summary>
/// Marks an enemy that grants no experience when killed.
/// </summary>
public class NoExperienceEffect : AppliedEffect
{
    public NoExperienceEffect(EffectManager _effectManager) : base(_effectManager)
    {

        Description = TextManager.getTextManager().GetText("EffectDescription_NoExperienceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_NoExperienceEffect");

        spriteNum = 47139;
        borderStyle = 1;
    }
}
