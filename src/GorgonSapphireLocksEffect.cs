/// <summary>
/// Codex-hidden applied effect whose only job is to supply localized descriptions, a sprite number
/// and border style 72.
/// </summary>
public class GorgonSapphireLocksEffect : AppliedEffect
{
	public GorgonSapphireLocksEffect(EffectManager _effectManager) 
        : base(_effectManager)
	{
        showCodex = false;

		Description = TextManager.getTextManager().GetText("EffectDescription_Gorgon_SapphireLocks");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Gorgon_SapphireLocks");
		spriteNum = 47224;
        borderStyle = 72;
	}
}
