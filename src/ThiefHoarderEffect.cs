/// <summary>
/// Applied effect, hidden from the codex. Its long and short descriptions come from the
/// Thief_Hoarder text keys, and it uses sprite 47207 with border style 72.
/// </summary>
public class ThiefHoarderEffect : AppliedEffect
{
	public ThiefHoarderEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.showCodex = false;
		this.Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Hoarder");
		this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Hoarder");
		this.spriteNum = 47207;
		this.borderStyle = 72;
	}
}
