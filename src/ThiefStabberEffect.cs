/// <summary>
/// Applied effect, hidden from the codex, using the Thief_Stabber text keys, sprite 47208 and
/// border style 72.
/// </summary>
public class ThiefStabberEffect : AppliedEffect
{
	public ThiefStabberEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.showCodex = false;
		this.Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Stabber");
		this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Stabber");
		this.spriteNum = 47208;
		this.borderStyle = 72;
	}
}
