/*
 * An applied effect that sets only its short description, from a localized key, and its sprite
 * number.
 */
using System;

[Serializable]
public class RemoveCorrosionBoonEffect : AppliedEffect
{
	public RemoveCorrosionBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonRemoveCorrode");
		spriteNum = 6180;
	}
}
