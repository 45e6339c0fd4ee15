/*
 * An applied effect that only sets its localized long and short descriptions, its sprite number
 * and border style 1.
 */
using System;

[Serializable]
public class RefreshmentEffect : AppliedEffect
{
	public RefreshmentEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonRefreshment");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonRefreshment");
		spriteNum = 47162;
		borderStyle = 1;
	}
}
