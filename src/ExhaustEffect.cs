/// <summary>
/// Enemy Effect. When applied, slows down all actions of the enemy.
/// </summary>
public class ExhaustEffect : AppliedEffect
{

    /// <summary>
    /// Sets up the reference to the EffectManager. Automatically adds the effect to the EffectManager.
    /// </summary>
    /// <param name="_effectManager">Can NOT be null.</param>
    public ExhaustEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ExhaustEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ExhaustEffect");
        // The sprite number is packed as sheet 6, index 33.
        spriteNum = (6 << 10) + 33;
    }
}
