/// <summary>
/// A passive boon effect that only sets a localized description and a sprite number.
/// </summary>
public class LifestealBoonEffect : AppliedEffect
{
    public LifestealBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLifesteal");

        spriteNum = 6174;
    }
}
