using UnityEngine;

/// <summary>
/// Warlord status effect hidden from the codex, shown with the class-trait border.
/// </summary>
public class WarlordDefiantEffect : AppliedEffect
{
	public WarlordDefiantEffect(EffectManager _effectManager) : base(_effectManager)
	{
      showCodex = false;
		    Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Defiant");
		    ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Defiant");

		    spriteNum = 47218;
		    borderStyle = 72;
	}
}
