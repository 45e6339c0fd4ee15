/*
 * Effect with localized descriptions that, each time it is applied, posts a codex event adding an
 * enemy entry keyed by its text form.
 */
using UnityEngine;

public class WickedSickEffect : AppliedEffect {

	public WickedSickEffect(EffectManager _effectManager) : base(_effectManager)
	{
        Description = TextManager.getTextManager().GetText("EffectDescription_WickedSickEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WickedSickEffect");

		spriteNum = 47173;
		borderStyle = 1;
	}
	
	public override void Apply()
	{
	    base.Apply();
		EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
	}
}
