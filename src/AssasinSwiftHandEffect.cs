/// <summary>
/// An effect hidden from the codex with localized texts and sprite 47179. A borderStyle of 72 makes
/// CreateSprite add an underlay and a border sprite.
/// </summary>
public class AssasinSwiftHandEffect : AppliedEffect
{
	public AssasinSwiftHandEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;

		Description = TextManager.getTextManager().GetText("EffectDescription_Assassin_SwiftHand");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Assassin_SwiftHand");

		spriteNum = 47179;
		borderStyle = 72;
	}
}
