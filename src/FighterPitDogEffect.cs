/// <summary>
/// Applied effect for the Fighter pit dog text, hidden from the codex, with sprite 47191 and border
/// style 72. It has no behaviour of its own.
/// </summary>
public class FighterPitDogEffect : AppliedEffect
{
  public FighterPitDogEffect(EffectManager _effectManager)
    : base(_effectManager)
  {
    showCodex = false;
    Description = TextManager.getTextManager().GetText("EffectDescription_Fighter_PitDog");
    ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Fighter_PitDog");
    spriteNum = 47191;
    borderStyle = 72;
  }
}
