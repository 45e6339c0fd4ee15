/// <summary>
/// Applied effect, hidden from the codex, using the Thief_Survivor text keys, sprite 47209 and
/// border style 72.
/// </summary>
public class ThiefSurvivorEffect : AppliedEffect
{
	public ThiefSurvivorEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.showCodex = false;
		this.Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Survivor");
		this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Survivor");
		this.spriteNum = 47209;
		this.borderStyle = 72;
	}
}
