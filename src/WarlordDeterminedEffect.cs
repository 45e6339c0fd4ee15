using UnityEngine;

/// <summary>
/// Warlord status effect hidden from the codex, shown with the class-trait border.
/// </summary>
public class WarlordDeterminedEffect : AppliedEffect
{
		public WarlordDeterminedEffect(EffectManager _effectManager) : base(_effectManager)
		{
          showCodex = false;
				    Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Determined");
				    ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Determined");

				    spriteNum = 47217;
				    borderStyle = 72;
		}
}
