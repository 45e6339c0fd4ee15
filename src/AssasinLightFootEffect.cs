/// <summary>
/// An effect hidden from the codex with localized texts and sprite 47177. A borderStyle of 72 makes
/// CreateSprite add an underlay and a border sprite.
/// </summary>
public class AssasinLightFootEffect : AppliedEffect
{
	public AssasinLightFootEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;

		Description = TextManager.getTextManager().GetText("EffectDescription_Assassin_LightFoot");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Assassin_LightFoot");

		spriteNum = 47177;
		borderStyle = 72;
	}
}
