/*
 * An applied effect that can hold an EnemySpawnEvent as its revive trigger.
 */
using System;

[Serializable]
public class ReviveEffect : AppliedEffect
{
	public EnemySpawnEvent reviveTrigger;

	/// <summary>
	/// This constructor leaves reviveTrigger null. The other one stores the spawn event passed in,
	/// and both set the same text, sprite and border.
	/// </summary>
	public ReviveEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ReviveEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ReviveEffect");
		reviveTrigger = null;
		spriteNum = 47163;
		borderStyle = 1;
	}

	public ReviveEffect(EffectManager _effectManager, EnemySpawnEvent _reviveTrigger) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ReviveEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ReviveEffect");
		reviveTrigger = _reviveTrigger;
		spriteNum = 47163;
		borderStyle = 1;
	}
}
