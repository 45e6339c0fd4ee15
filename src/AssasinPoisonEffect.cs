/// <summary>
/// An effect hidden from the codex with localized texts and sprite 47178. A borderStyle of 72 makes
/// CreateSprite add an underlay and a border sprite.
/// </summary>
public class AssasinPoisonEffect : AppliedEffect
{
	public AssasinPoisonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;

		Description = TextManager.getTextManager().GetText("EffectDescription_Assassin_Poison");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Assassin_Poison");

		spriteNum = 47178;
		borderStyle = 72;
	}
}
