/*
 * An applied effect that sets only its localized short description and its sprite number.
 */
using System;

[Serializable]
public class RemoveWeakenBoonEffect : AppliedEffect
{
	public RemoveWeakenBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonRemoveWeaken");
		spriteNum = 6179;
	}
}
