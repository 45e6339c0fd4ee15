/// <summary>
/// Applied effect with the faith boon description and sprite 6160, and no behaviour of its own.
/// </summary>
public class FaithBoonEffect : AppliedEffect
{
  public FaithBoonEffect(EffectManager _effectManager)
    : base(_effectManager)
  {
    Description = TextManager.getTextManager().GetText("EffectDescription_BoonFaith");
    spriteNum = 6160;
  }
}
