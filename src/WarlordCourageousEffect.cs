using UnityEngine;

/// <summary>
/// Warlord status effect hidden from the codex, shown with the class-trait border.
/// </summary>
public class WarlordCourageousEffect : AppliedEffect
{
		public WarlordCourageousEffect(EffectManager _effectManager) : base(_effectManager)
		{
          showCodex = false;
				    Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Courageous");
				    ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Courageous");

				    spriteNum = 47216;
				    borderStyle = 72;
		}
}
