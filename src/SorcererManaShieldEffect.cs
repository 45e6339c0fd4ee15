/// <summary>
/// Sorcerer class trait: enemies that land a melee hit take magic damage back (ClassSorcererHandler).
/// </summary>
public class SorcererManaShieldEffect : AppliedEffect
{
    public SorcererManaShieldEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_ManaShield");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_ManaShield");

        spriteNum = 47225;
        borderStyle = 72;
    }
}
