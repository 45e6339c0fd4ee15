/// <summary>
/// Applied effect, kept out of the codex, that only sets the localized Discipline texts, icon
/// sprite and border style.
/// </summary>
public class MonkDisciplineEffect : AppliedEffect
{
	public MonkDisciplineEffect(EffectManager _effectManager) : base (_effectManager)
	{
		showCodex = false;

		Description = TextManager.getTextManager().GetText("EffectDescription_Monk_Discipline");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Monk_Discipline");
		spriteNum = 47192;
		borderStyle = 72;
	}
}
