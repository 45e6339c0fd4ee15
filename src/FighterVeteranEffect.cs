/// <summary>
/// Applied effect for the Fighter veteran text, hidden from the codex, with sprite 47190 and border
/// style 72. It adds no behaviour itself.
/// </summary>
public class FighterVeteranEffect : AppliedEffect
{
  public FighterVeteranEffect(EffectManager _effectManager)
    : base(_effectManager)
  {
    showCodex = false;
    Description = TextManager.getTextManager().GetText("EffectDescription_Fighter_Veteran");
    ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Fighter_Veteran");
    spriteNum = 47190;
    borderStyle = 72;
  }
}
