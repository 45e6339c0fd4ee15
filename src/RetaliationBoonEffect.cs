/*
 * An applied effect that sets only its localized long description and its sprite number.
 */
using System;

[Serializable]
public class RetaliationBoonEffect : AppliedEffect
{
	public RetaliationBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonRetaliation");
		spriteNum = 6163;
	}
}
