/// <summary>
/// A passive boon effect that only sets a localized description and a sprite number.
/// </summary>
public class LifestealGain20BoonEffect : AppliedEffect
{
    public LifestealGain20BoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLifestealGain20");

        spriteNum = 6174;
    }
}
