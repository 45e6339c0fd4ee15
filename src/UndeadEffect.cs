/// <summary>
/// Marks an undead enemy; checked by damage, conversion and the gods that care about the undead.
/// </summary>
public class UndeadEffect : AppliedEffect
{
    public UndeadEffect(EffectManager _effectManager) : base(_effectManager)
    {

        Description = TextManager.getTextManager().GetText("EffectDescription_UndeadEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_UndeadEffect");

        spriteNum = 47155;
        borderStyle = 1;
    }
}
