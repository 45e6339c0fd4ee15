/// <summary>
/// Applied effect carrying only the fast-regeneration descriptions, sprite 47119 and border style
/// 1.
/// </summary>
public class FastRegenEffect : AppliedEffect
{
  public FastRegenEffect(EffectManager _effectManager)
    : base(_effectManager)
  {
    Description = TextManager.getTextManager().GetText("EffectDescription_FastRegenEffect");
    ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FastRegenEffect");
    spriteNum = 47119;
    borderStyle = 1;
  }
}
